/*
 * In the minesweeper scene a right-button press is taken over here instead of counting as valid
 * input: a 2D ray under the cursor finds floor colliders, and each hit floor gets a Flag child
 * sprite, or loses its existing one. Other scenes and other inputs fall through to the original.
 */
using HarmonyLib;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MinesweeperFlag.MainPatch
{
    [HarmonyPatch(typeof(scrController))]
    [HarmonyPatch("ValidInputWasTriggered")]
    static class ToggleFlagOnRightClick
    {
        static bool Prefix()
        {

            if(SceneManager.GetActiveScene().name!= "scnMinesweeper")
            {
                return true;
            }
            // True only on the frame the right button goes down, so holding it toggles once.
            if (Input.GetMouseButtonDown(1))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                RaycastHit2D[] hits = Physics2D.GetRayIntersectionAll(ray, Mathf.Infinity);

                foreach (RaycastHit2D hit in hits)
                {

                    // Floors are recognised by name prefix; other hit objects are ignored.
                    if (hit.collider.gameObject.name.StartsWith("Floor"))
                    {


                        GameObject floor= hit.collider.gameObject;



                        Transform existingFlag= floor.transform.Find("Flag");

                        if(existingFlag != null)
                        {
                            UnityEngine.Object.Destroy(existingFlag.gameObject);
                            // Stops after the first removal, while placement continues, so
                            // overlapping floors can each gain a flag in one click.
                            break;
                        }

                        // The name Flag must match the Find lookups in the other patches.
                        GameObject childGameObject = new GameObject("Flag");

                        childGameObject.transform.SetParent(floor.transform);

                        childGameObject.transform.localPosition=new Vector3(0,0,0);
                        childGameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

                        childGameObject.transform.localRotation = new Quaternion(0, 0, 0, 0);


                        childGameObject.AddComponent<SpriteRenderer>();
                        childGameObject.GetComponent<SpriteRenderer>().sprite = SA_Gameobject.ToSprite(Main.FlagIcon);

                    }
                }


                // Skipping the original leaves its bool result at the default false, so the click
                // isn't treated as valid input.
                return false;
            }

            return true;


        }
    }
}
