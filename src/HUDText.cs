/*
 * Shows short-lived floating labels under this object and keeps finished UILabel widgets in a pool
 * for reuse. Add turns a value into an entry through Create, or merges a number into a recent
 * entry of the same sign. Update drives each entry's alpha, offsets and scale from the animation
 * curves and returns the entry to the pool through Delete once the curves have run out. Timing
 * uses real time since startup, so the time scale does not affect it. Start must run before Update
 * so the curve end times are known, and Init sets the depth given to each label.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Class that allows you to create some floating text.
/// </summary>
[AddComponentMenu("NGUI/Examples/HUD Text")]
public class HUDText : MonoBehaviour
{
	/// <summary>
	/// End times of the last keyframe of offsetCurve, alphaCurve and scaleCurve, cached in Start.
	/// Update removes an entry once its curve time passes the largest of them; offsetXCurve is not
	/// part of that limit.
	/// </summary>
	float offsetEnd = 0;
	float alphaEnd = 0;
	float scalesEnd = 0;
	/// <summary>
	/// Depth given to labels in Create and again in Add.
	/// </summary>
	int labDeep;

	/// <summary>
	/// One floating label with its timing and position data; it sits in mList while shown and in
	/// mUnused once finished.
	/// </summary>
	protected class Entry
	{
        public int type;
		public float time;
		/// <summary>
		/// Seconds after time before the offset and alpha curves start; the scale curve counts from
		/// time itself.
		/// </summary>
		public float stay;
		public float offset;
        /// <summary>
        /// Accumulated number shown by the label; it stays 0 for text entries, so they never merge.
        /// </summary>
        public float val;
        public UILabel label;
        public ShowHUDType showType;
        public float offsetX;
        public float offsetXRandom;
        public float offsetYRandom;
        /// <summary>
        /// Font size the label had when first created, restored on reuse so a TALK entry's size of
        /// 22 does not carry over.
        /// </summary>
        public int fontSize;

		public float movementStart { get { return time + stay; } }
	}

	public UIFont font;
	public UILabel.Effect effect;
	public AnimationCurve offsetCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(3f, 40f));
	public AnimationCurve alphaCurve = new AnimationCurve(new Keyframe(1f, 1f), new Keyframe(3f, 0f));
	public AnimationCurve scaleCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.25f, 1f));
    public AnimationCurve offsetXCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(3f, 40f));
	List<Entry> mList = new List<Entry>();
	List<Entry> mUnused = new List<Entry>();

    int counter =0;

    public void Init(int labDeep) {
        this.labDeep = labDeep;
        gameObject.SetActive(true);
    }

	/// <summary>
	/// Each curve needs at least one key, or indexing its last key fails.
	/// </summary>
	void Start ()
	{
		Keyframe[] keys;
		keys = offsetCurve.keys;
		offsetEnd = keys[keys.Length - 1].time;
		keys = alphaCurve.keys;
		alphaEnd = keys[keys.Length - 1].time;
		keys = scaleCurve.keys;
		scalesEnd = keys[keys.Length - 1].time;
       
	}
	/// <summary>
	/// Orders entries by the moment their movement begins, earliest first.
	/// </summary>
	static int Comparison (Entry a, Entry b)
	{
		if (a.movementStart < b.movementStart) return -1;
		if (a.movementStart > b.movementStart) return 1;
		return 0;
	}

	/// <summary>
	/// Whether there is currently any hud text on the widget.
	/// </summary>

	public bool isVisible { get { return mList.Count != 0; } }

	/// <summary>
	/// Create a new entry on the HUD.
	/// </summary>

	Entry Create ()
	{
		Entry ent;

		// Reused entries are reactivated and reset here, font size included. Add overwrites stay,
		// val and the rest.
		if (mUnused.Count > 0)
		{
			// Takes the most recently pooled entry; resetting time replays the scale curve from
			// its start.
			ent = mUnused[mUnused.Count - 1];
			mUnused.RemoveAt(mUnused.Count - 1);
            ent.time = Time.realtimeSinceStartup;
            ent.label.depth = labDeep;
            NGUITools.SetActive(ent.label.gameObject, true);
            ent.offset = 0;
            ent.label.fontSize = ent.fontSize;
			mList.Add(ent);
            ent.label.depth = labDeep;
			return ent;
		}

		ent = new Entry();
		ent.time = Time.realtimeSinceStartup;
		ent.label = NGUITools.AddWidget<UILabel>(gameObject);
		
		
        ent.label.name = counter+"";
        ent.fontSize = ent.label.fontSize;

        ent.label.effectStyle = effect;
		ent.label.bitmapFont = font;
        // The next assignment replaces this scale, leaving the label at (20, 20, 1) until Update
        // applies the scale curve.
        ent.label.cachedTransform.localScale = new Vector3(0.01f, 0.01f, 0.01f);
		ent.label.transform.localScale = new Vector3(20, 20, 1); 
        mList.Add(ent);
        counter++;
		return ent;
	}



	/// <summary>
	/// Delete the specified hud text entry.
	/// </summary>

	void Delete (Entry ent)
	{
		mList.Remove(ent);
		// The label object is deactivated, not destroyed, so Create can reuse it.
		mUnused.Add(ent);
        NGUITools.SetActive(ent.label.gameObject, false);
	}

	/// <summary>
	/// Add a new line of floating text.
	/// </summary>
    public void Add(object obj, Color c, float stayDuration)
    {
        Add(obj, c, stayDuration, ShowHUDType.CENTER);
    }
	public void Add (object obj, Color c, float stayDuration, ShowHUDType showPos)
	{
        // A disabled component drops new text instead of queueing it.
        if (!enabled)
            return;

        float time = Time.realtimeSinceStartup;
        bool isNumber = false;
        float num = 0;
        // Only boxed float and int count as numbers; any other type, double included, is shown
        // through ToString with val left at 0.
        if (obj is float)
        {
            isNumber = true;
            num = (float)obj;
        }
        else if (obj is int)
        {
            isNumber = true;
            num = (int)obj;
        }

        if (isNumber)
        {
            if (num == 0)
                return;

            int i = mList.Count;
            Entry ee;
            while (i > 0)
            {
                // Scans newest first, and the first qualifying entry absorbs the value.
                ee = mList[--i];
                // Only entries created within the last second, holding a number of the same sign,
                // take part in merging; the rest keep their type and place. The window counts from
                // the entry's creation, so merges do not extend it.
                if (ee.time + 1 < time)
                {
                }
                else if (ee.val * num > 0)
                {
                    // A merged entry takes the new position type and is re-centred but keeps its
                    // colour, random offsets and creation time. For example, an entry showing
                    // "+30" created 0.4 s earlier receives 15 and becomes "+45"; -10 then -5 gives
                    // "-15".
                    ee.showType = showPos;
                    ee.label.transform.localPosition = Vector3.zero;
                    ee.offsetX = 0;
                    if (ee.val != 0)
                    {
                        if (ee.val < 0 && num < 0)
                        {
                            ee.val += num;
                            ee.label.text = Mathf.RoundToInt(ee.val).ToString();
                            return;
                        }
                        else if (ee.val > 0 && num > 0)
                        {
                            ee.val += num;
                            ee.label.text = "+" + Mathf.RoundToInt(ee.val);
                            return;
                        }
                    }
                }
            }
        }


        Entry ent = Create();
		ent.stay = stayDuration;
		ent.label.color = c;
        ent.val = num;
        ent.showType = showPos;
        switch(ent.showType)
        {
            case ShowHUDType.TOPLEFT:
                // With int arguments Random.Range excludes the upper bound, so TOPRIGHT X lands in
                // -2000..999 and Y in 0..2999. CENTER and TALK set no random offsets, and Update
                // does not read them for those types.
                ent.offsetXRandom = Random.Range(-1500, 0);
                ent.offsetYRandom = Random.Range(0, 500); 
                break;
            case ShowHUDType.TOPRIGHT:
                ent.offsetXRandom = Random.Range(0, 3000)-2000;
                ent.offsetYRandom = Random.Range(0, 3000); 
                break;
            case ShowHUDType.BOTTOMLEFT:
                ent.offsetXRandom = Random.Range(-3000, -1500);
                ent.offsetYRandom = Random.Range(-5000, -3000);
                break;
            case ShowHUDType.BOTTOMRIGHT:
                ent.offsetXRandom = Random.Range(0, 5000);
                ent.offsetYRandom = Random.Range(-5000, 0);
                break;
        }
        ent.offsetX = 0;
        ent.label.transform.localPosition = Vector3.zero;
        if (isNumber)
        {
            // Negative numbers already carry their minus sign and positive ones get a plus, so
            // 12.6 shows "+13".
            ent.label.text = num < 0 ? Mathf.RoundToInt(ent.val).ToString() : "+" + Mathf.RoundToInt(ent.val);
        }
        else
        {
            ent.label.text = obj.ToString();
        }
        ent.label.depth = labDeep;
        if (showPos == ShowHUDType.TALK)
        {
            ent.label.fontSize = 22;
        }

		// Keeps mList ordered by movementStart, which the stacking pass in Update relies on.
		mList.Sort(Comparison);
	}

	/// <summary>
	/// Clear all floating texts.
	/// </summary>

	void OnDisable ()
	{
		// Walking down from the end lets RemoveAt drop entries whose label was destroyed without
		// skipping others; surviving labels are only hidden, and Update re-enables them.
		int i = mList.Count;

		while (i > 0)
		{
			Entry ent = mList[--i];

			if (ent.label != null)
			{
				ent.label.enabled = false;
			}
			else
			{
				mList.RemoveAt(i);
			}
		}
	}
	void Update ()
	{
		float time = Time.realtimeSinceStartup;
		float maxTime = Mathf.Max (scalesEnd, Mathf.Max (offsetEnd, alphaEnd));

		int i = mList.Count;

		while (i > 0)
		{
			Entry ent = mList[--i];
			// keyTime is negative while the entry is still in its stay period.
			float keyTime = time - ent.movementStart;
            ent.offset = offsetCurve.Evaluate(keyTime);
            ent.offsetX = offsetXCurve.Evaluate(keyTime);
			ent.label.alpha = alphaCurve.Evaluate (keyTime);
			// Scale counts from creation, not movementStart, so the pop-in plays during the stay.
			// With the default scaleCurve the label grows from 0 to 20 over the first 0.25 s, and
			// the floor keeps the scale from reaching zero.
			float scale = scaleCurve.Evaluate (time - ent.time)*20;
			if (scale < 0.001)
				scale = 0.001f;
			ent.label.cachedTransform.localScale = new Vector3 (scale, scale, scale);

			// Iterating downward means removing the entry at i does not shift the entries still to
			// be visited.
			if (keyTime > maxTime)
				Delete (ent);
			else{
                ent.label.enabled = true;
            }
		}

		
		// This pass walks from the latest-moving entry to the earliest, and yy is a running
		// maximum of offsets. For CENTER and TALK each label then raises yy by seven eighths of
		// its scale, rounded: at scale 20 that is 17.5, which Mathf.Round makes 18, so stacked
		// labels sit 18 units apart, starting 50 below the offset.
		float yy = 0;
		i = mList.Count;
		while (i > 0)
		{
			Entry ent = mList[--i];
			yy = Mathf.Max (yy, ent.offset);
            switch (ent.showType)
            {
                case ShowHUDType.TOPLEFT:
                    ent.label.cachedTransform.localPosition = new Vector3(-ent.offsetX + ent.offsetXRandom, yy + ent.offsetYRandom, 0f);
                    break;
                case ShowHUDType.TOPRIGHT:
                    ent.label.cachedTransform.localPosition = new Vector3(ent.offsetX + ent.offsetXRandom, yy + ent.offsetYRandom, 0);
                    break;
                case ShowHUDType.BOTTOMLEFT:
                    ent.label.cachedTransform.localPosition = new Vector3(-ent.offsetX + ent.offsetXRandom, -yy + ent.offsetYRandom, 0);
                    break;
                case ShowHUDType.BOTTOMRIGHT:
                    ent.label.cachedTransform.localPosition = new Vector3(ent.offsetX + ent.offsetXRandom, -yy + ent.offsetYRandom, 0);
                    break;
                case ShowHUDType.TALK:
                case ShowHUDType.CENTER:
                    ent.label.cachedTransform.localPosition = new Vector3(0, yy - 50, 0);
                    yy += Mathf.Round((ent.label.cachedTransform.localScale.y / 8 * 7));
                    break;
            }
			
		}
	}

	/// <summary>
	/// Hides every label, drops entries with destroyed labels, then returns the rest to the pool.
	/// </summary>
	public void ClearAll()
	{
		OnDisable();
		while (mList.Count > 0)
			Delete(mList[mList.Count - 1]);
	}
}
