/*
 * Shows, in the race scene, the car chosen on the selection screen by reading CarSelect.Select
 * once in Start and activating one of three car objects.
 */
using UnityEngine;

public class GlobalCar : MonoBehaviour {


        public GameObject WhiteBmw;
        public GameObject SportsCar;
        public GameObject Bugati;
        public int carType;

        // Use this for initialization
        void Start () {
       

       

                // Copied only once, so later changes to Select do not affect this scene. Values
                // outside 0 to 2 leave all three objects as they were placed in the scene.
                carType = CarSelect.Select;

        


                if (carType == 0)
                {
                    WhiteBmw.SetActive(true);
                    SportsCar.SetActive(false);
                    Bugati.SetActive(false);

                }
                if (carType == 1)
                {
                    WhiteBmw.SetActive(false);
                    SportsCar.SetActive(true);
                    Bugati.SetActive(false);

                }
                if (carType == 2)
                {
                    WhiteBmw.SetActive(false);
                    SportsCar.SetActive(false);
                    Bugati.SetActive(true);

            }
        }
}
