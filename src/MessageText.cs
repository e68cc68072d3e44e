/*
 * Shows the mission text and, when its Next sprite is released, hands control to gameplay. It
 * enables the Spawner on spw, shows the pause object and the player, and hides the text, mission
 * object, cam object and Next button. It also sets GamePlayButtons.dialogShow so that pausing
 * becomes possible. Start activates cam, and a press on Next only swaps in its pressed sprite.
 */
using UnityEngine;

public class MessageText : MonoBehaviour {
    public TextMesh TM;
    string Message; //Raw Message
    string finalMessage;
    int counter = 0;
    RaycastHit hit;
    public Camera CamHit;
	public GameObject mission;
	public GameObject button_next;
	public Sprite initNext;
	public Sprite pressNext;
	public GameObject spw;
	public GameObject player;
	public GameObject pause;
	public GameObject cam;
	public AudioClip typeWriterSound;
	void Start(){
	    cam.SetActive(true);
	}
    void Update()
    {
		Ray ray = CamHit.ScreenPointToRay(Input.mousePosition);
		if (Input.GetMouseButtonUp(0))
			if (Physics.Raycast(ray, out hit)) {
            if (hit.collider.gameObject == button_next){
                    button_next.GetComponent<SpriteRenderer>().sprite = initNext;
                    spw.GetComponent<Spawner>().enabled = true;
					pause.SetActive(true);
					TM.gameObject.SetActive(false);
					mission.SetActive(false);
					player.SetActive(true);
					cam.SetActive(false);
					button_next.SetActive(false);
					GamePlayButtons.dialogShow = true;
				}
                
            }
        if (Input.GetMouseButtonDown(0))
            if (Physics.Raycast(ray, out hit)) {
                if (hit.collider.gameObject == button_next)
                    button_next.GetComponent<SpriteRenderer>().sprite = pressNext;
            }
    }
}
