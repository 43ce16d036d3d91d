/*
 * Lays out one NPC choice button. It fills the label from a raw string or a string id, sizes the
 * check and frame backgrounds to the text and places the icon to their left. For long text in a
 * row of three or more buttons it makes the parent draggable sideways. The children Icon,
 * Bg_Check, Bg_Frame, Icon_obj and Label must exist, or the lookups fail.
 */
using UnityEngine;


public class UINPCSelecLink : MonoBehaviour {

	public UINPCSelecLink()
	{
	}
    public void SetInfo(string iconID, int desc,string descstring, int btncount)
    {
        UISprite icon = transform.FindChild("Icon").GetComponent<UISprite>();
        UISprite checkbg = transform.FindChild("Bg_Check").GetComponent<UISprite>();
        UISprite framebg = transform.FindChild("Bg_Frame").GetComponent<UISprite>();
        GameObject icon_obj = transform.FindChild("Icon_obj").gameObject;
        icon.spriteName = iconID;

		UILabel label = transform.FindChild ("Label").GetComponent<UILabel> ();

        // A desc of -1 shows descstring as given; otherwise desc is looked up through DataManager,
        // and descstring only feeds the size rules below.
        if (desc == -1)
        {
            label.text = descstring;
            checkbg.width = label.width + 45;
            framebg.width = label.width + 45;
            framebg.transform.localPosition = checkbg.transform.localPosition;
            label.transform.localPosition = checkbg.transform.localPosition + new Vector3(10, 0, 0);
        }
        else
        {
            label.text = DataManager.Instance.GetString(desc);
            checkbg.width = label.width + 45;
            framebg.width = label.width + 45;
            framebg.transform.localPosition = checkbg.transform.localPosition;
            label.transform.localPosition = checkbg.transform.localPosition + new Vector3(10, 0, 0);
        }

        // Places the icon holder 10 units beyond the frame's left edge and moves the icon under
        // it.
        icon_obj.transform.localPosition = checkbg.transform.localPosition - new Vector3(framebg.width / 2 + 10, 0, 0);
        icon.transform.parent = icon_obj.transform;


        if (descstring != null)
        {
            if (descstring.Length >= 20 && btncount >= 3)
            {
                UIDragObject uidrag = transform.gameObject.AddComponent<UIDragObject>();
                uidrag.enabled = true;
                uidrag.target = uidrag.transform.parent.transform;
                uidrag.dragMovement = new Vector3(1, 0, 0);
                uidrag.restrictWithinPanel = true;
                // The enclosing grid widens every cell to 210; the grid must exist on an ancestor.
                transform.GetComponentInParent<UIGrid>().cellWidth = 210;
                
            }
            if (descstring.Length < 18 && btncount == 1)
            {
                checkbg.width = 155;
                framebg.width = 155;
            }
        }

        // Narrow labels get a 155-unit minimum and are centred instead. With a label 80 wide the
        // backgrounds first become 125, then 155, and the icon holder sits 80 units left of the
        // label.
        if (label.width < 112)
        {
            checkbg.width = 155;
            framebg.width = 155;
            label.transform.localPosition = checkbg.transform.localPosition;
            icon_obj.transform.localPosition = label.transform.localPosition - new Vector3(label.width / 2 + 40, 0, 0);
        }

	}
}
