/*
 * Holds a serialized list of keyed entries and, after deserialization, a lookup from each key to
 * that entry's data string. On Start it passes its type, subtype, name, id and extra data,
 * together with itself, to a static method looked up through ILScriptSystem.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ReferenceCollectorData
{
	public string key;
    public string desc;
    public string data;
	public UnityEngine.Object gameObject;
}

public class ReferenceCollectorDataComparer : IComparer<ReferenceCollectorData>
{
    public int Compare(ReferenceCollectorData x, ReferenceCollectorData y)
    {
        return string.Compare(x.key, y.key, System.StringComparison.Ordinal);
    }
}

public class ReferenceCollector : MonoBehaviour, ISerializationCallbackReceiver
{
	public List<ReferenceCollectorData> data = new List<ReferenceCollectorData>();
	private readonly Dictionary<string, object> dict = new Dictionary<string, object>();

    public int nType = 0;
    public int nSubType = 0;
    public string name;
    public int nId = 0;
    public string exData;

    public T Get<T>(string key) where T : class
	{
		object dictGo;
		if (!this.dict.TryGetValue(key, out dictGo))
		{
			return null;
		}
		// Stored values are the data strings, so only T of string or object can return non-null.
		return dictGo as T;
	}

	public void OnBeforeSerialize()
	{
	}

	public void OnAfterDeserialize()
	{
		this.dict.Clear();
		foreach (ReferenceCollectorData referenceCollectorData in this.data)
		{
			// The first entry with a given key wins; later duplicates are skipped.
			if (!this.dict.ContainsKey(referenceCollectorData.key))
			{
				this.dict.Add(referenceCollectorData.key, referenceCollectorData.data);
			}
		}
	}
	
    private Model.IStaticMethod trigger_method;

    void Start()
    {
        if (trigger_method == null)
        {
            trigger_method = ILScriptSystem.Instance().getStaticMethod("Hotfix.Init", "triggerAction", 6);
        }
        // If the lookup failed, nothing runs.
        if (trigger_method != null)
        {
            trigger_method.Run(nType, nSubType, name, nId, exData, this);
        }
        
    }
}
