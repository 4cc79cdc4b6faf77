/*
 * Reads a grid layout from an XML text asset and places five copies of a block prefab in the scene
 * when the component starts. XmlRead copies the text of the p-children of the root's row1 to row4
 * elements into string fields. settingMBlock then takes the five row3 values, turns each into a
 * world position through BlockPosition, and parents each clone under the scene object named
 * "triggerBlock". XmlRead must run before settingMBlock, which Start guarantees. Otherwise the
 * row3 fields are still null, BlockPosition returns Vector3.zero, and all five blocks stack at the
 * origin.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class xml_read_Map : MonoBehaviour
{
    /// <summary>
    /// XML source parsed by XmlRead. Its text is read directly, so it must be assigned before Start
    /// runs.
    /// </summary>
    public TextAsset MapAsset;
    /// <summary>
    /// Prefab cloned five times by settingMBlock, once per row3 cell.
    /// </summary>
    public GameObject Block;
    public float BlockY;
    /// <summary>
    /// p11 to p20 hold row1's p1 to p10 text, so p20 is row1's tenth cell. p21 to p30 do the same
    /// for row2, p31 to p35 hold row3's five cells and p41 to p44 hold row4's four. Only p31 to p35
    /// are read again in this class.
    /// </summary>
    string p11;
    string p12;
    string p13;
    string p14;
    string p15;
    string p16;
    string p17;
    string p18;
    string p19;
    string p20;
    string p21;
    string p22;
    string p23;
    string p24;
    string p25;
    string p26;
    string p27;
    string p28;
    string p29;
    string p30;
    string p31;
    string p32;
    string p33;
    string p34;
    string p35;
    string p41;
    string p42;
    string p43;
    string p44;
    static Dictionary<string, int> bw;

    // Use this for initialization
    void Start()
    {
        // Parsing first fills p31 to p35, which the placement step depends on.
        XmlRead();
        settingMBlock();

    }

    /// <summary>
    /// Each clone is placed at the position that BlockPosition maps from one row3 code. Calling
    /// this again adds five more clones and does not move the existing ones.
    /// </summary>
    public void settingMBlock()
    {
        GameObject block1 = Instantiate(this.Block) as GameObject;
        // The parent is looked up by name on every call. If no active object named "triggerBlock"
        // exists, Find returns null and the .transform access throws.
        block1.transform.parent = GameObject.Find("triggerBlock").transform;
        // Position is set in world space after parenting, so the parent's own transform does not
        // shift where the block ends up.
        block1.transform.position = BlockPosition(p31);

        GameObject block2 = Instantiate(this.Block) as GameObject;
        block2.transform.parent = GameObject.Find("triggerBlock").transform;
        block2.transform.position = BlockPosition(p32);

        GameObject block3 = Instantiate(this.Block) as GameObject;
        block3.transform.parent = GameObject.Find("triggerBlock").transform;
        block3.transform.position = BlockPosition(p33);

        GameObject block4 = Instantiate(this.Block) as GameObject;
        block4.transform.parent = GameObject.Find("triggerBlock").transform;
        block4.transform.position = BlockPosition(p34);

        GameObject block5 = Instantiate(this.Block) as GameObject;
        block5.transform.parent = GameObject.Find("triggerBlock").transform;
        block5.transform.position = BlockPosition(p35);
    }

    /// <summary>
    /// Fills the p fields from MapAsset. A field whose row element is absent keeps its previous
    /// value, which is null on the first run.
    /// </summary>
    public void XmlRead()
    {
        XmlDocument xml = new XmlDocument();

        // LoadXml throws an XmlException if the asset text is not well-formed XML.
        xml.LoadXml(MapAsset.text);

        XmlElement root = xml.DocumentElement;
        XmlNodeList nodes = root.ChildNodes;
            
        // Only direct children of the root element are visited. Elements with other names,
        // comments and whitespace nodes fall through the switch untouched. If a row name appears
        // twice, the later element overwrites the earlier values.
        foreach (XmlNode node in nodes)
        {
            switch (node.Name)
            {
                case "row1":
                    // The element indexer yields null when the named child is missing, so a row
                    // lacking any of p1 to p10 makes InnerText throw a NullReferenceException.
                    p11 = node["p1"].InnerText;
                    p12 = node["p2"].InnerText;
                    p13 = node["p3"].InnerText;
                    p14 = node["p4"].InnerText;
                    p15 = node["p5"].InnerText;
                    p16 = node["p6"].InnerText;
                    p17 = node["p7"].InnerText;
                    p18 = node["p8"].InnerText;
                    p19 = node["p9"].InnerText;
                    p20 = node["p10"].InnerText;
                    break;
                case "row2":
                    p21 = node["p1"].InnerText;
                    p22 = node["p2"].InnerText;
                    p23 = node["p3"].InnerText;
                    p24 = node["p4"].InnerText;
                    p25 = node["p5"].InnerText;
                    p26 = node["p6"].InnerText;
                    p27 = node["p7"].InnerText;
                    p28 = node["p8"].InnerText;
                    p29 = node["p9"].InnerText;
                    p30 = node["p10"].InnerText;
                    break;
                case "row3":
                    // Only p1 to p5 are read for row3, and any further children are ignored. These
                    // five values are the ones settingMBlock turns into positions.
                    p31 = node["p1"].InnerText;
                    p32 = node["p2"].InnerText;
                    p33 = node["p3"].InnerText;
                    p34 = node["p4"].InnerText;
                    p35 = node["p5"].InnerText;
                    break;
                case "row4":
                    // row4 reads four cells, p1 to p4. Extra children are ignored here as well.
                    p41 = node["p1"].InnerText;
                    p42 = node["p2"].InnerText;
                    p43 = node["p3"].InnerText;
                    p44 = node["p4"].InnerText;
                    break;
            }
        }
    }

    /// <summary>
    /// Maps a code of the form "i" + column digit + row digit to a world position. The column digit
    /// 1 to 7 gives x = digit − 5, the row digit 1 to 9 gives z = 15 − digit, and y is fixed at
    /// −1.45. For example, "i34" gives (−2, −1.45, 11) and "i79" gives (2, −1.45, 6). Matching is
    /// exact and case-sensitive, and each code is tested in sequence until one equals the input.
    /// </summary>
    public Vector3 BlockPosition(string P_Num)
    {
        if (P_Num == "i11")
        {
            Vector3 result = new Vector3(-4f, -1.45f, 14f);
            return result;
        } else
		if (P_Num == "i12")
		{
			Vector3 result = new Vector3(-4f, -1.45f, 13f);
			return result;
		}
		else
		if (P_Num == "i13")
		{
			Vector3 result = new Vector3(-4f, -1.45f, 12f);
			return result;
		}
		else
		if (P_Num == "i14")
		{
			Vector3 result = new Vector3(-4f, -1.45f, 11f);
			return result;
		}
		else
		if (P_Num == "i15")
		{
			Vector3 result = new Vector3(-4f, -1.45f, 10f);
			return result;
		}
		else
		if (P_Num == "i16")
		{
			Vector3 result = new Vector3(-4f, -1.45f, 9f);
			return result;
		}
		else
		if (P_Num == "i17")
		{
			Vector3 result = new Vector3(-4f, -1.45f, 8f);
			return result;
		}
		else
		if (P_Num == "i18")
		{
			Vector3 result = new Vector3(-4f, -1.45f, 7f);
			return result;
		}

		else
		if (P_Num == "i19")
		{
			Vector3 result = new Vector3(-4f, -1.45f, 6f);
			return result;
		}

		else
		if (P_Num == "i21")
		{
			Vector3 result = new Vector3(-3f, -1.45f, 14f);
			return result;
		}
		else
		if (P_Num == "i22")
		{
			Vector3 result = new Vector3(-3f, -1.45f, 13f);
			return result;
		}
		else
		if (P_Num == "i23")
		{
			Vector3 result = new Vector3(-3f, -1.45f, 12f);
			return result;
		}
		else
		if (P_Num == "i24")
		{
			Vector3 result = new Vector3(-3f, -1.45f, 11f);
			return result;
		}
		else
		if (P_Num == "i25")
		{
			Vector3 result = new Vector3(-3f, -1.45f, 10f);
			return result;
		}
		else
		if (P_Num == "i26")
		{
			Vector3 result = new Vector3(-3f, -1.45f, 9f);
			return result;
		}
		else
		if (P_Num == "i27")
		{
			Vector3 result = new Vector3(-3f, -1.45f, 8f);
			return result;
		}
		else
		if (P_Num == "i28")
		{
			Vector3 result = new Vector3(-3f, -1.45f, 7f);
			return result;
		}

		else
		if (P_Num == "i29")
		{
			Vector3 result = new Vector3(-3f, -1.45f, 6f);
			return result;
		}

		else
		if (P_Num == "i31")
		{
			Vector3 result = new Vector3(-2f, -1.45f, 14f);
			return result;
		}
		else
		if (P_Num == "i32")
		{
			Vector3 result = new Vector3(-2f, -1.45f, 13f);
			return result;
		}
		else
		if (P_Num == "i33")
		{
			Vector3 result = new Vector3(-2f, -1.45f, 12f);
			return result;
		}
		else
		if (P_Num == "i34")
		{
			Vector3 result = new Vector3(-2f, -1.45f, 11f);
			return result;
		}
		else
		if (P_Num == "i35")
		{
			Vector3 result = new Vector3(-2f, -1.45f, 10f);
			return result;
		}
		else
		if (P_Num == "i36")
		{
			Vector3 result = new Vector3(-2f, -1.45f, 9f);
			return result;
		}
		else
		if (P_Num == "i37")
		{
			Vector3 result = new Vector3(-2f, -1.45f, 8f);
			return result;
		}
		else
		if (P_Num == "i38")
		{
			Vector3 result = new Vector3(-2f, -1.45f, 7f);
			return result;
		}

		else
		if (P_Num == "i39")
		{
			Vector3 result = new Vector3(-2f, -1.45f, 6f);
			return result;
		}

		else
		if (P_Num == "i41")
		{
			Vector3 result = new Vector3(-1f, -1.45f, 14f);
			return result;
		}
		else
		if (P_Num == "i42")
		{
			Vector3 result = new Vector3(-1f, -1.45f, 13f);
			return result;
		}
		else
		if (P_Num == "i43")
		{
			Vector3 result = new Vector3(-1f, -1.45f, 12f);
			return result;
		}
		else
		if (P_Num == "i44")
		{
			Vector3 result = new Vector3(-1f, -1.45f, 11f);
			return result;
		}
		else
		if (P_Num == "i45")
		{
			Vector3 result = new Vector3(-1f, -1.45f, 10f);
			return result;
		}
		else
		if (P_Num == "i46")
		{
			Vector3 result = new Vector3(-1f, -1.45f, 9f);
			return result;
		}
		else
		if (P_Num == "i47")
		{
			Vector3 result = new Vector3(-1f, -1.45f, 8f);
			return result;
		}
		else
		if (P_Num == "i48")
		{
			Vector3 result = new Vector3(-1f, -1.45f, 7f);
			return result;
		}

		else
		if (P_Num == "i49")
		{
			Vector3 result = new Vector3(-1f, -1.45f, 6f);
			return result;
		}

		else
		if (P_Num == "i51")
		{
			Vector3 result = new Vector3(0f, -1.45f, 14f);
			return result;
		}
		else
		if (P_Num == "i52")
		{
			Vector3 result = new Vector3(0f, -1.45f, 13f);
			return result;
		}
		else
		if (P_Num == "i53")
		{
			Vector3 result = new Vector3(0f, -1.45f, 12f);
			return result;
		}
		else
		if (P_Num == "i54")
		{
			Vector3 result = new Vector3(0f, -1.45f, 11f);
			return result;
		}
		else
		if (P_Num == "i55")
		{
			Vector3 result = new Vector3(0f, -1.45f, 10f);
			return result;
		}
		else
		if (P_Num == "i56")
		{
			Vector3 result = new Vector3(0f, -1.45f, 9f);
			return result;
		}
		else
		if (P_Num == "i57")
		{
			Vector3 result = new Vector3(0f, -1.45f, 8f);
			return result;
		}
		else
		if (P_Num == "i58")
		{
			Vector3 result = new Vector3(0f, -1.45f, 7f);
			return result;
		}

		else
		if (P_Num == "i59")
		{
			Vector3 result = new Vector3(0f, -1.45f, 6f);
			return result;
		}

		else
		if (P_Num == "i61")
		{
			Vector3 result = new Vector3(1f, -1.45f, 14f);
			return result;
		}
		else
		if (P_Num == "i62")
		{
			Vector3 result = new Vector3(1f, -1.45f, 13f);
			return result;
		}
		else
		if (P_Num == "i63")
		{
			Vector3 result = new Vector3(1f, -1.45f, 12f);
			return result;
		}
		else
		if (P_Num == "i64")
		{
			Vector3 result = new Vector3(1f, -1.45f, 11f);
			return result;
		}
		else
		if (P_Num == "i65")
		{
			Vector3 result = new Vector3(1f, -1.45f, 10f);
			return result;
		}
		else
		if (P_Num == "i66")
		{
			Vector3 result = new Vector3(1f, -1.45f, 9f);
			return result;
		}
		else
		if (P_Num == "i67")
		{
			Vector3 result = new Vector3(1f, -1.45f, 8f);
			return result;
		}
		else
		if (P_Num == "i68")
		{
			Vector3 result = new Vector3(1f, -1.45f, 7f);
			return result;
		}

		else
		if (P_Num == "i69")
		{
			Vector3 result = new Vector3(1f, -1.45f, 6f);
			return result;
		}

		else
		if (P_Num == "i71")
		{
			Vector3 result = new Vector3(2f, -1.45f, 14f);
			return result;
		}
		else
		if (P_Num == "i72")
		{
			Vector3 result = new Vector3(2f, -1.45f, 13f);
			return result;
		}
		else
		if (P_Num == "i73")
		{
			Vector3 result = new Vector3(2f, -1.45f, 12f);
			return result;
		}
		else
		if (P_Num == "i74")
		{
			Vector3 result = new Vector3(2f, -1.45f, 11f);
			return result;
		}
		else
		if (P_Num == "i75")
		{
			Vector3 result = new Vector3(2f, -1.45f, 10f);
			return result;
		}
		else
		if (P_Num == "i76")
		{
			Vector3 result = new Vector3(2f, -1.45f, 9f);
			return result;
		}
		else
		if (P_Num == "i77")
		{
			Vector3 result = new Vector3(2f, -1.45f, 8f);
			return result;
		}
		else
		if (P_Num == "i78")
		{
			Vector3 result = new Vector3(2f, -1.45f, 7f);
			return result;
		}

		else
		if (P_Num == "i79")
		{
			Vector3 result = new Vector3(2f, -1.45f, 6f);
			return result;
		}

		// Any string outside i11 to i79, including a 0 digit, extra characters or null, lands here
		// and yields the origin instead of an error.
		Vector3 result2 = Vector3.zero;
		return result2;
	}
}
