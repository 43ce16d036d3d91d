/*
 * Shows a vertical list of full-strengthen rows, one per entry in the DataManager's
 * FullStrengthItemList. SetData builds the rows from a hidden template on its first call and only
 * refreshes them against a level on later calls. Update then lays the rows out once, stacking each
 * below the previous one by its BoxCollider height. The senlist list is shared by both paths.
 */
using UnityEngine;
using System.Collections.Generic;

public class FullStrengthenUP : MonoBehaviour {

    private bool bInit=false;

    private UIGrid grid;

    private GameObject item;

    /// <summary>
    /// Row scripts in creation order; index i matches FullStrengthItemList[i] and also sets the
    /// stacking order in resetpos.
    /// </summary>
    List<StrengthenFullItem> senlist  = new List<StrengthenFullItem>();

    
	void Start () 
	{

	}

    /// <summary>
    /// Set by the first layout and not cleared here, so rows are positioned only once.
    /// </summary>
    private bool isReset=false;
	void Update () 
	{
        if (isReset == false && senlist.Count > 0)
        {
            resetpos();
        }
	}

    void Init()
    {
        if (!bInit)
        {
            bInit=true;
            grid = transform.FindChild("Panel/UIGrid").GetComponent<UIGrid>();
            item = transform.FindChild("StrengthenFullItem").gameObject;

            // The template stays hidden; only its clones are shown.
            item.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 设置满级显示
    /// </summary>
    public void SetData(int level)
    {
        Init();
        this.gameObject.SetActive(true);
        // An empty grid marks the first call; afterwards existing rows are updated in place and no
        // rows are added.
        if (grid.transform.childCount == 0)
        {
            
            for(int i =0,iMax=UnitySingleton<DataManager>.Instance.FullStrengthItemList.Count;i<iMax;i++)
            {
                GameObject g = GameObject.Instantiate(item) as GameObject;
                g.transform.parent = grid.transform;
                g.transform.localScale = new Vector3(1f,1f,1f);
                g.gameObject.SetActive(true);

                var script = g.transform.GetComponent<StrengthenFullItem>();
                if (script != null)
                {
                    script.setdata(UnitySingleton<DataManager>.Instance.FullStrengthItemList[i]);
                    script.checkdata(level);
                    senlist.Add(script);
                }
            }

          

        }
        else 
        {
            int listcount;
            int DataNum;
            listcount =senlist.Count;
            DataNum=UnitySingleton<DataManager>.Instance.FullStrengthItemList.Count;
            for (int i = 0; i < listcount; i++)
            {
                // Rows beyond the current data count keep whatever data they showed before.
                if (i<DataNum && senlist[i] != null)
                {
                    senlist[i].setdata(UnitySingleton<DataManager>.Instance.FullStrengthItemList[i]);
                    senlist[i].checkdata(level);
                }
            }
        }
    }

    private void resetpos()
    {
        isReset = true;

        Vector3 vec = Vector3.zero;
        int coutn = senlist.Count;
        float height =0;
        // Example: collider heights 40, 50 and 30 give y positions 0, -40 and -90; vec always
        // holds where the next row starts.
        for (int i = 0; i < coutn;i++)
        {
            BoxCollider bc = senlist[i].transform.GetComponent<BoxCollider>();
            if (i == 0)
            {
                senlist[i].transform.localPosition = Vector3.zero;
                // A row without a collider gets one from NGUITools so that its height can be read.
                if (bc == null)
                {
                    NGUITools.AddWidgetCollider(senlist[i].gameObject);
                    bc = senlist[i].GetComponent<BoxCollider>();
                }
                height = bc.size.y;
                vec = new Vector3(0f,  -height, 0);
            }
            else
            {
                if (bc == null)
                {
                    NGUITools.AddWidgetCollider(senlist[i].gameObject);
                    bc = senlist[i].GetComponent<BoxCollider>();
                }
                height = bc.size.y;
                senlist[i].transform.localPosition = vec;
                vec = new Vector3(vec.x, vec.y - height, vec.z);
       
            }
        }
    }
    
}
