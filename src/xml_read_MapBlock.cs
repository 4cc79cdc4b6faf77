/*
 * Places five copies of the Block prefab on a grid, using an XML map held in a text asset. Start
 * first parses the asset, copying element text from the row1 to row4 children of the root into the
 * p fields, and then places the blocks. Only the five row3 values, p31 to p35, are used for
 * placement. BlockPosition turns each value, a cell code, into a world position at height BlockY,
 * and every block is parented under the scene object named triggerBlock.
 */
using UnityEngine;
using System.Xml;

public class xml_read_MapBlock : MonoBehaviour
{
	/// <summary>
	/// Must be assigned before Start runs, because XmlRead reads its text without checking for
	/// null.
	/// </summary>
	public TextAsset MapAsset;
    public GameObject Block;
    /// <summary>
    /// Y coordinate for every cell code that matches; an unmatched code gets y = 0 instead.
    /// </summary>
    public float BlockY;

    /// <summary>
    /// Cell codes are named by row digit and slot, but row1 slot 10 lands in p20 and row2 slot 10
    /// in p30, so p20 is not a row2 value.
    /// </summary>
    string p11; string p12; string p13; string p14; string p15; string p16; string p17; string p18; string p19; string p20;
    string p21; string p22; string p23; string p24; string p25; string p26; string p27; string p28; string p29; string p30;
    /// <summary>
    /// Fields for a row whose element is absent from the map keep null.
    /// </summary>
    string p31; string p32; string p33; string p34; string p35;
    string p41; string p42; string p43; string p44;

    void Start()
    {

        // XmlRead has to run first. settingMBlock reads p31 to p35, which are null before parsing,
        // and BlockPosition maps null to the origin, so all five blocks would stack at (0, 0, 0).
        XmlRead();
        settingMBlock();
    }

    public void settingMBlock()
    {

        GameObject go = Instantiate(Block) as GameObject;
        // GameObject.Find returns null when no active object has this name, so the scene needs an
        // active triggerBlock or this line throws; the lookup is repeated for each block.
        go.transform.parent = GameObject.Find("triggerBlock").transform;
        // This is a world position, so assigning it after parenting keeps the block at the mapped
        // cell whatever the parent's transform is.
        go.transform.position = BlockPosition(p31);

        GameObject go2 = Instantiate(Block) as GameObject;
        go2.transform.parent = GameObject.Find("triggerBlock").transform;
        go2.transform.position = BlockPosition(p32);

        GameObject go3 = Instantiate(Block) as GameObject;
        go3.transform.parent = GameObject.Find("triggerBlock").transform;
        go3.transform.position = BlockPosition(p33);

        GameObject go4 = Instantiate(Block) as GameObject;
        go4.transform.parent = GameObject.Find("triggerBlock").transform;
        go4.transform.position = BlockPosition(p34);

        GameObject go5 = Instantiate(Block) as GameObject;
        go5.transform.parent = GameObject.Find("triggerBlock").transform;
        go5.transform.position = BlockPosition(p35);

    }

    public void XmlRead()
    {
        

        XmlDocument xmldoc = new XmlDocument();
        // With no resolver, the parser fetches no external DTDs or entities that the map text
        // references.
        xmldoc.XmlResolver = null;
        // Text that is not well-formed throws an XmlException, so Start stops before any block is
        // placed.
        xmldoc.LoadXml(MapAsset.text);

        XmlElement root = xmldoc.DocumentElement;
        XmlNodeList objNodes = root.ChildNodes;


        foreach (XmlNode n in objNodes)
        {
            // Rows are matched by name, not position, so they may appear in any order. Comments
            // and unknown names fall through untouched, and a repeated row name overwrites the
            // values taken from the earlier one.
            switch (n.Name)
            {
                case "row1":
                    // The indexer returns the first child element with that name, or null if there
                    // is none. A row lacking any of p1 to p10 therefore throws a
                    // NullReferenceException here, and parsing stops midway.
                    p11 = n["p1"].InnerText;
                    p12 = n["p2"].InnerText;
                    p13 = n["p3"].InnerText;
                    p14 = n["p4"].InnerText;
                    p15 = n["p5"].InnerText;
                    p16 = n["p6"].InnerText;
                    p17 = n["p7"].InnerText;
                    p18 = n["p8"].InnerText;
                    p19 = n["p9"].InnerText;
                    p20 = n["p10"].InnerText;
                    break;
                case "row2":
                    p21 = n["p1"].InnerText;
                    p22 = n["p2"].InnerText;
                    p23 = n["p3"].InnerText;
                    p24 = n["p4"].InnerText;
                    p25 = n["p5"].InnerText;
                    p26 = n["p6"].InnerText;
                    p27 = n["p7"].InnerText;
                    p28 = n["p8"].InnerText;
                    p29 = n["p9"].InnerText;
                    p30 = n["p10"].InnerText;
                    break;
                case "row3":
                    // These five values feed settingMBlock and are compared exactly, so
                    // surrounding whitespace in the XML keeps a code from matching.
                    p31 = n["p1"].InnerText;
                    p32 = n["p2"].InnerText;
                    p33 = n["p3"].InnerText;
                    p34 = n["p4"].InnerText;
                    p35 = n["p5"].InnerText;
                    break;
                case "row4":
                    p41 = n["p1"].InnerText;
                    p42 = n["p2"].InnerText;
                    p43 = n["p3"].InnerText;
                    p44 = n["p4"].InnerText;
                    break;
            }
        }
    }

    /// <summary>
    /// Maps a code made of i, a column digit 1 to 7 and a row digit 1 to 9 to a grid cell. Column c
    /// gives x = c - 4 and row r gives z = 16 - r; for example, i53 gives x = 1 and z = 13, so (1,
    /// BlockY, 13).
    /// </summary>
    public Vector3 BlockPosition(string P_Num)
    {
        // Matching is ordinal and case-sensitive. Null, I11, i10 or any code outside the table
        // skips every branch and ends at the final else.
        if (P_Num == "i11") { return new Vector3(-3, BlockY, 15); }
        else if (P_Num == "i12") { return new Vector3(-3, BlockY, 14); }
        else if (P_Num == "i13") { return new Vector3(-3, BlockY, 13); }
        else if (P_Num == "i14") { return new Vector3(-3, BlockY, 12); }
        else if (P_Num == "i15") { return new Vector3(-3, BlockY, 11); }
        else if (P_Num == "i16") { return new Vector3(-3, BlockY, 10); }
        else if (P_Num == "i17") { return new Vector3(-3, BlockY, 9); }
        else if (P_Num == "i18") { return new Vector3(-3, BlockY, 8); }
        else if (P_Num == "i19") { return new Vector3(-3, BlockY, 7); }
        else if (P_Num == "i21") { return new Vector3(-2, BlockY, 15); }
        else if (P_Num == "i22") { return new Vector3(-2, BlockY, 14); }
        else if (P_Num == "i23") { return new Vector3(-2, BlockY, 13); }
        else if (P_Num == "i24") { return new Vector3(-2, BlockY, 12); }
        else if (P_Num == "i25") { return new Vector3(-2, BlockY, 11); }
        else if (P_Num == "i26") { return new Vector3(-2, BlockY, 10); }
        else if (P_Num == "i27") { return new Vector3(-2, BlockY, 9); }
        else if (P_Num == "i28") { return new Vector3(-2, BlockY, 8); }
        else if (P_Num == "i29") { return new Vector3(-2, BlockY, 7); }
        else if (P_Num == "i31") { return new Vector3(-1, BlockY, 15); }
        else if (P_Num == "i32") { return new Vector3(-1, BlockY, 14); }
        else if (P_Num == "i33") { return new Vector3(-1, BlockY, 13); }
        else if (P_Num == "i34") { return new Vector3(-1, BlockY, 12); }
        else if (P_Num == "i35") { return new Vector3(-1, BlockY, 11); }
        else if (P_Num == "i36") { return new Vector3(-1, BlockY, 10); }
        else if (P_Num == "i37") { return new Vector3(-1, BlockY, 9); }
        else if (P_Num == "i38") { return new Vector3(-1, BlockY, 8); }
        else if (P_Num == "i39") { return new Vector3(-1, BlockY, 7); }
        else if (P_Num == "i41") { return new Vector3(0, BlockY, 15); }
        else if (P_Num == "i42") { return new Vector3(0, BlockY, 14); }
        else if (P_Num == "i43") { return new Vector3(0, BlockY, 13); }
        else if (P_Num == "i44") { return new Vector3(0, BlockY, 12); }
        else if (P_Num == "i45") { return new Vector3(0, BlockY, 11); }
        else if (P_Num == "i46") { return new Vector3(0, BlockY, 10); }
        else if (P_Num == "i47") { return new Vector3(0, BlockY, 9); }
        else if (P_Num == "i48") { return new Vector3(0, BlockY, 8); }
        else if (P_Num == "i49") { return new Vector3(0, BlockY, 7); }
        else if (P_Num == "i51") { return new Vector3(1, BlockY, 15); }
        else if (P_Num == "i52") { return new Vector3(1, BlockY, 14); }
        else if (P_Num == "i53") { return new Vector3(1, BlockY, 13); }
        else if (P_Num == "i54") { return new Vector3(1, BlockY, 12); }
        else if (P_Num == "i55") { return new Vector3(1, BlockY, 11); }
        else if (P_Num == "i56") { return new Vector3(1, BlockY, 10); }
        else if (P_Num == "i57") { return new Vector3(1, BlockY, 9); }
        else if (P_Num == "i58") { return new Vector3(1, BlockY, 8); }
        else if (P_Num == "i59") { return new Vector3(1, BlockY, 7); }
        else if (P_Num == "i61") { return new Vector3(2, BlockY, 15); }
        else if (P_Num == "i62") { return new Vector3(2, BlockY, 14); }
        else if (P_Num == "i63") { return new Vector3(2, BlockY, 13); }
        else if (P_Num == "i64") { return new Vector3(2, BlockY, 12); }
        else if (P_Num == "i65") { return new Vector3(2, BlockY, 11); }
        else if (P_Num == "i66") { return new Vector3(2, BlockY, 10); }
        else if (P_Num == "i67") { return new Vector3(2, BlockY, 9); }
        else if (P_Num == "i68") { return new Vector3(2, BlockY, 8); }
        else if (P_Num == "i69") { return new Vector3(2, BlockY, 7); }
        else if (P_Num == "i71") { return new Vector3(3, BlockY, 15); }
        else if (P_Num == "i72") { return new Vector3(3, BlockY, 14); }
        else if (P_Num == "i73") { return new Vector3(3, BlockY, 13); }
        else if (P_Num == "i74") { return new Vector3(3, BlockY, 12); }
        else if (P_Num == "i75") { return new Vector3(3, BlockY, 11); }
        else if (P_Num == "i76") { return new Vector3(3, BlockY, 10); }
        else if (P_Num == "i77") { return new Vector3(3, BlockY, 9); }
        else if (P_Num == "i78") { return new Vector3(3, BlockY, 8); }
        else if (P_Num == "i79") { return new Vector3(3, BlockY, 7); }
        else { return new Vector3(0, 0, 0); }
    }
}
