/*
 * Shows a floating fill-level indicator over a HumidZone: each state method makes the panel
 * visible and switches on only the icons for that state (rising or falling arrow with normal
 * level, high, low, or disconnected). Show also starts the Placement loop, which every
 * GUIManager.UpdatePlacementIconeTime seconds reprojects the zone's position into UI space so the
 * panel follows it on screen; Hide stops the loop.
 */
using UnityEngine;
using System.Collections;

public class RemplissageManager : MonoBehaviour 
{

	public GameObject MyPanel;
	public GameObject FlecheMonte;
	public GameObject FlecheDescend;
	public GameObject NiveauNormal;
	public GameObject NiveauHaut;
	public GameObject NiveauBas;
    public GameObject DisconnectedIcone;

		
	public HumidZone ZH;

    public Camera My3dCamera;
    public Camera MyUICamera;

    public void GetCameras()
    {
        // Cameras are fetched lazily through the zone's LineManager chain once it exists, and the
        // panel is reparented under the shared remplissage panel at the same time; MyUICamera is
        // only set here, alongside My3dCamera.
        if (My3dCamera == null && ZH.LineManagerScript != null)
        {
            My3dCamera = ZH.LineManagerScript.TotalManagerScript.GUIManagerScript.My3dCamera;
            MyUICamera = ZH.LineManagerScript.TotalManagerScript.GUIManagerScript.MyUICamera;
            MyPanel.transform.parent = ZH.LineManagerScript.TotalManagerScript.GUIManagerScript.GeneralRemplissagePanel;
        }
    }

	public void LevelUp()
	{
        Show();
		FlecheMonte.SetActive(true);
		FlecheDescend.SetActive(false);
        NiveauNormal.SetActive(true);
        NiveauBas.SetActive(false);
        NiveauHaut.SetActive(false);
        DisconnectedIcone.SetActive(false);
	}
	
	public void LevelLow()
	{
        Show();
		FlecheDescend.SetActive(true);
		FlecheMonte.SetActive(false);
        NiveauNormal.SetActive(true);
        NiveauBas.SetActive(false);
        NiveauHaut.SetActive(false);
        DisconnectedIcone.SetActive(false);
	}
	
	public void IsFull()
	{
        Show();
		FlecheDescend.SetActive(false);
		FlecheMonte.SetActive(false);
        NiveauNormal.SetActive(false);
        NiveauBas.SetActive(false);
        NiveauHaut.SetActive(true);
        DisconnectedIcone.SetActive(false);
	}
	
	public void IsEmpty()
	{
        Show();
		FlecheDescend.SetActive(false);
		FlecheMonte.SetActive(false);
        NiveauNormal.SetActive(false);
        NiveauBas.SetActive(true);
        NiveauHaut.SetActive(false);
        DisconnectedIcone.SetActive(false);
	}

    public void IsDisconnected()
    {
        Show();
        FlecheMonte.SetActive(false);
        FlecheDescend.SetActive(false);
        NiveauNormal.SetActive(false);
        NiveauBas.SetActive(false);
        NiveauHaut.SetActive(false);
        DisconnectedIcone.SetActive(true);
    }

	IEnumerator Placement()
	{  
        // On calcul la position
        if(My3dCamera!=null)
        {
		    Vector3 v = ZH.transform.parent.position;
            Vector3 screenPoint = My3dCamera.WorldToScreenPoint(v);
            // World point to screen pixels with the 3D camera, then back to world space with the
            // UI camera, so the panel sits under the zone's pixel; z is forced to 0 to keep it in
            // the UI plane.
            Vector3 uiPoint = MyUICamera.ScreenToWorldPoint(screenPoint);
            MyPanel.transform.position = new Vector3(uiPoint.x,uiPoint.y,0);
            MyPanel.transform.localScale = Vector3.one;
		    MyPanel.transform.localEulerAngles = Vector3.zero;
        }
        else
        {
            // On fait la recherche des caméra
            GetCameras();
        }
		
        yield return new WaitForSeconds(GUIManager.UpdatePlacementIconeTime);
        
        // Each cycle starts a fresh instance and lets the current one end, so the loop repeats
        // until stopped by name.
        StartCoroutine("Placement");
	}
		
    public void Show()
    {
        GetCameras();
        // On arrête la coroutine des sprites
        StopCoroutine("Placement");
        //On active les sprites		
		MyPanel.SetActive(true);
		StartCoroutine("Placement");
    }

    public void Hide()
    {        
		MyPanel.SetActive(false);
		StopCoroutine("Placement");
    }
	
    
}
