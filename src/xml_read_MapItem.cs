/*
 * Places two item prefabs on the same seven-by-nine grid the block reader uses, reading their
 * cells from an XML text asset. Start parses the asset into the p fields by row name. It then
 * clones Item1 at the cell held in p11 (row1 slot 1) and Item2 at the cell held in p21 (row2 slot
 * 1), both under the scene object Map_Item. BlockPosition turns each code into a world position at
 * height ItemY.
 */
using UnityEngine;
using System.Xml;
public class xml_read_MapItem : MonoBehaviour {

    /// <summary>
    /// Assign this before Start runs; XmlRead reads its text without a null check.
    /// </summary>
    public TextAsset MapAsset;
    /// <summary>
    /// Item1 goes to the first slot of row1 and Item2 to the first slot of row2.
    /// </summary>
    public GameObject Item1; public GameObject Item2;
    /// <summary>
    /// Height for matched cells; an unmatched code puts the item at y = 0 instead.
    /// </summary>
    public float ItemY;

    /// <summary>
    /// row1 slot 10 lands in p20 and row2 slot 10 in p30, so the digits do not always name the row.
    /// </summary>
    string p11; string p12; string p13; string p14; string p15; string p16; string p17; string p18; string p19; string p20;
    string p21; string p22; string p23; string p24; string p25; string p26; string p27; string p28; string p29; string p30;
    string p31; string p32; string p33; string p34; string p35;
    string p41; string p42; string p43; string p44;
    void Start () {

        // Must run before both placements, since p11 and p21 stay null until parsed, and a null
        // code maps to the origin.
        XmlRead();
        GameObject go = Instantiate(Item1) as GameObject;
        // Find returns null if no active Map_Item exists, and reading its transform then throws,
        // so Item2 is never created.
        go.transform.parent = GameObject.Find("Map_Item").transform;
        // This world position is set after parenting, so the item sits at its grid cell regardless
        // of the parent's transform.
        go.transform.position = BlockPosition(p11);

        GameObject go2 = Instantiate(Item2) as GameObject;
        go2.transform.parent = GameObject.Find("Map_Item").transform;
        go2.transform.position = BlockPosition(p21);
    }

    public void XmlRead()
    {


        XmlDocument xmldoc = new XmlDocument();
        // Without a resolver, the parser fetches no external DTDs or entities named in the map
        // text.
        xmldoc.XmlResolver = null;

        // Malformed text throws XmlException here, before either item is created.
        xmldoc.LoadXml(MapAsset.text);


        XmlElement root = xmldoc.DocumentElement;
        XmlNodeList objNodes = root.ChildNodes;




        foreach (XmlNode n in objNodes)
        {
            // Order of rows does not matter. Unknown nodes are skipped, and a repeated row name
            // overwrites earlier values.
            switch (n.Name)
            {
                case "row1":
                    // All ten p children must exist. For a missing one the indexer yields null,
                    // InnerText throws, and the rest of the parse is abandoned.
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
    /// Same grid as the block reader, but at height ItemY. Column digit c gives x = c - 4 and row
    /// digit r gives z = 16 - r; for example, i27 gives (-2, ItemY, 9).
    /// </summary>
    public Vector3 BlockPosition(string P_Num)
    {
        // Exact, case-sensitive matching. Null, codes outside i11 to i79, and codes with row digit
        // 0 all fall to the final else.
        if (P_Num == "i11") { return new Vector3(-3, ItemY, 15); }
        else if (P_Num == "i12") { return new Vector3(-3, ItemY, 14); }
        else if (P_Num == "i13") { return new Vector3(-3, ItemY, 13); }
        else if (P_Num == "i14") { return new Vector3(-3, ItemY, 12); }
        else if (P_Num == "i15") { return new Vector3(-3, ItemY, 11); }
        else if (P_Num == "i16") { return new Vector3(-3, ItemY, 10); }
        else if (P_Num == "i17") { return new Vector3(-3, ItemY, 9); }
        else if (P_Num == "i18") { return new Vector3(-3, ItemY, 8); }
        else if (P_Num == "i19") { return new Vector3(-3, ItemY, 7); }
        else if (P_Num == "i21") { return new Vector3(-2, ItemY, 15); }
        else if (P_Num == "i22") { return new Vector3(-2, ItemY, 14); }
        else if (P_Num == "i23") { return new Vector3(-2, ItemY, 13); }
        else if (P_Num == "i24") { return new Vector3(-2, ItemY, 12); }
        else if (P_Num == "i25") { return new Vector3(-2, ItemY, 11); }
        else if (P_Num == "i26") { return new Vector3(-2, ItemY, 10); }
        else if (P_Num == "i27") { return new Vector3(-2, ItemY, 9); }
        else if (P_Num == "i28") { return new Vector3(-2, ItemY, 8); }
        else if (P_Num == "i29") { return new Vector3(-2, ItemY, 7); }
        else if (P_Num == "i31") { return new Vector3(-1, ItemY, 15); }
        else if (P_Num == "i32") { return new Vector3(-1, ItemY, 14); }
        else if (P_Num == "i33") { return new Vector3(-1, ItemY, 13); }
        else if (P_Num == "i34") { return new Vector3(-1, ItemY, 12); }
        else if (P_Num == "i35") { return new Vector3(-1, ItemY, 11); }
        else if (P_Num == "i36") { return new Vector3(-1, ItemY, 10); }
        else if (P_Num == "i37") { return new Vector3(-1, ItemY, 9); }
        else if (P_Num == "i38") { return new Vector3(-1, ItemY, 8); }
        else if (P_Num == "i39") { return new Vector3(-1, ItemY, 7); }
        else if (P_Num == "i41") { return new Vector3(0, ItemY, 15); }
        else if (P_Num == "i42") { return new Vector3(0, ItemY, 14); }
        else if (P_Num == "i43") { return new Vector3(0, ItemY, 13); }
        else if (P_Num == "i44") { return new Vector3(0, ItemY, 12); }
        else if (P_Num == "i45") { return new Vector3(0, ItemY, 11); }
        else if (P_Num == "i46") { return new Vector3(0, ItemY, 10); }
        else if (P_Num == "i47") { return new Vector3(0, ItemY, 9); }
        else if (P_Num == "i48") { return new Vector3(0, ItemY, 8); }
        else if (P_Num == "i49") { return new Vector3(0, ItemY, 7); }
        else if (P_Num == "i51") { return new Vector3(1, ItemY, 15); }
        else if (P_Num == "i52") { return new Vector3(1, ItemY, 14); }
        else if (P_Num == "i53") { return new Vector3(1, ItemY, 13); }
        else if (P_Num == "i54") { return new Vector3(1, ItemY, 12); }
        else if (P_Num == "i55") { return new Vector3(1, ItemY, 11); }
        else if (P_Num == "i56") { return new Vector3(1, ItemY, 10); }
        else if (P_Num == "i57") { return new Vector3(1, ItemY, 9); }
        else if (P_Num == "i58") { return new Vector3(1, ItemY, 8); }
        else if (P_Num == "i59") { return new Vector3(1, ItemY, 7); }
        else if (P_Num == "i61") { return new Vector3(2, ItemY, 15); }
        else if (P_Num == "i62") { return new Vector3(2, ItemY, 14); }
        else if (P_Num == "i63") { return new Vector3(2, ItemY, 13); }
        else if (P_Num == "i64") { return new Vector3(2, ItemY, 12); }
        else if (P_Num == "i65") { return new Vector3(2, ItemY, 11); }
        else if (P_Num == "i66") { return new Vector3(2, ItemY, 10); }
        else if (P_Num == "i67") { return new Vector3(2, ItemY, 9); }
        else if (P_Num == "i68") { return new Vector3(2, ItemY, 8); }
        else if (P_Num == "i69") { return new Vector3(2, ItemY, 7); }
        else if (P_Num == "i71") { return new Vector3(3, ItemY, 15); }
        else if (P_Num == "i72") { return new Vector3(3, ItemY, 14); }
        else if (P_Num == "i73") { return new Vector3(3, ItemY, 13); }
        else if (P_Num == "i74") { return new Vector3(3, ItemY, 12); }
        else if (P_Num == "i75") { return new Vector3(3, ItemY, 11); }
        else if (P_Num == "i76") { return new Vector3(3, ItemY, 10); }
        else if (P_Num == "i77") { return new Vector3(3, ItemY, 9); }
        else if (P_Num == "i78") { return new Vector3(3, ItemY, 8); }
        else if (P_Num == "i79") { return new Vector3(3, ItemY, 7); }
        else { return new Vector3(0, 0, 0); }
    }
}
