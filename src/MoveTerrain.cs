/*
 * Carries a terrain piece along its local x by SpeedPlay (SpeedTerrain adds 0) each unpaused
 * physics step. It destroys the piece on touching an object whose tag contains "deleteTerrain".
 */
using UnityEngine;

public class MoveTerrain : MonoBehaviour
{
    private const float SpeedTerrain = 0;
    private void FixedUpdate()
    {
        if (Pause.IsTruePause) 
        { 
            return;
        }
        gameObject.transform.Translate(MovePlayer.SpeedPlay+SpeedTerrain, 0, 0);
    }

    private void OnCollisionEnter(Collision myCollision)
    {
        if (myCollision.gameObject.tag.Contains("deleteTerrain"))
        {
            Destroy(gameObject);
        }
    }
}
