using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Splash screen. The title's alpha eases from 0 to 255 in FixedUpdate. After 3.5 s the home scene
/// starts loading asynchronously with activation held back. Once the load is nearly ready,
/// changeScene starts easing the alpha back to 0, and when it has faded MoveToNewScene lets the
/// scene activate. The fade-in and fade-out share the velocity field.
/// </summary>
public class SceneSwitch : MonoBehaviour {

    AsyncOperation operation;
    [SerializeField]
    Image gameName;

    bool changeScene;
    bool isScene1On;

    float velocity;
    float val;
    float deVal;
    void Start()
    {
        velocity = 0;
        val = 0;
        // Fade-out starts from full alpha, 255.
        deVal = 0xff;
        isScene1On = true;
        StartCoroutine(WaitTimeCompleteOpr());
    }

    private void FixedUpdate()
    {
        if(isScene1On)
        {
            val = Mathf.SmoothDamp(val, 255, ref velocity, 1f);
            int intVal = Mathf.RoundToInt(val);

            gameName.color = new Color32(0xff, 0xff, 0xff, (byte)intVal);

            // SmoothDamp only approaches 255 and never quite reaches it, so the fade-in ends at
            // 254 and snaps to fully opaque.
            if (intVal >= 254)
            {
                gameName.color = new Color32(0xff, 0xff, 0xff, 0xff);
                isScene1On = false;
            }
        }
        

        if (changeScene)
        {
            deVal = Mathf.SmoothDamp(deVal, 0f, ref velocity, 1f);
            int intVal = Mathf.RoundToInt(deVal);

            gameName.color = new Color32(0xff, 0xff, 0xff, (byte)intVal);

            // Likewise, the fade-out ends at 10 or below, snaps to transparent and then activates
            // the scene.
            if (intVal <= 10)
            {
                gameName.color = new Color32(0xff, 0xff, 0xff, 0x00);
                changeScene = false;
                MoveToNewScene();
            }
        }
    }

    IEnumerator WaitTimeCompleteOpr()
    {
        yield return new WaitForSeconds(3.5f);
        StartCoroutine(LoadGameScene((int)UtilsGame.TYPESCENE.HomeScene));
    }


    IEnumerator LoadGameScene(int sceneIndex)
    {

        operation = SceneManager.LoadSceneAsync(sceneIndex);
        // With activation off, Unity holds progress at 0.9 and isDone stays false, so this loop
        // keeps running until MoveToNewScene releases it.
        operation.allowSceneActivation = false;

        while (!operation.isDone)
        {
            float progress = Mathf.Clamp01(operation.progress / .9f);

            yield return null;

            // The check tests the scaled value, so it passes once raw progress reaches 0.81. For
            // example, a raw 0.9 scales to 1.0 and starts the fade-out.
            if (progress >= 0.9f)
            {
                
                changeScene = true;
            }
        }
    }

    void MoveToNewScene()
    {
        // Stops the polling loop before activation is allowed, so it cannot set changeScene again.
        StopAllCoroutines();
        operation.allowSceneActivation = true;
    }
}
