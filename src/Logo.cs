using UnityEngine;
using System.Collections;

public class Logo : MonoBehaviour {

    private string sceneName;

	// Use this for initialization
	void Awake () {
	
	}

    void Start()
    {
        StartCoroutine("LoadNextLevel");
    }

	// Update is called once per frame
	void Update () {
	
	}

    IEnumerator LoadNextLevel()
    {
        // WaitForSeconds takes seconds, so this waits 5 s before loading TestScene.
        yield return new WaitForSeconds(5);
        Application.LoadLevel("TestScene");
    }
}
