/*
 * Fills six on-screen text labels from an XML file kept in device storage. Start calls XmlRead,
 * which finds the labels by object name and builds the path of awsome.xml through
 * pathForDocumentsFile for the running platform. It then loads the file and copies the text of
 * each rowN child of the root into the matching label.
 */
using UnityEngine;
using System.Xml;
using System.IO;

public class xml_read_awsome : MonoBehaviour
{

    /// <summary>
    /// Filled by XmlRead in the order row1 to row6: A, W, S, O, M, E.
    /// </summary>
    private GUIText AwsomeA;
    private GUIText AwsomeW;
    private GUIText AwsomeS;
    private GUIText AwsomeO;
    private GUIText AwsomeM;
    private GUIText AwsomeE;

    void Start()
    {

        XmlRead();
    }

    public string pathForDocumentsFile(string filename)
    {         //경로 지정하는 매서드
                if (Application.platform == RuntimePlatform.IPhonePlayer)        //IPhone인경우
                {
            //인아이폰에서의 파일경로를 지정해줌

            string path = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
            // Worked example: a dataPath of /x/App.app/Data loses its last five characters to give
            // /x/App.app, is then cut at the last slash to give /x, and Documents is joined under
            // it.
            path = path.Substring(0, path.LastIndexOf('/'));
            return Path.Combine(Path.Combine(path, "Documents"), filename);
        }
                else if (Application.platform == RuntimePlatform.Android)               //안드로이드인경우
                {
            //안드로이드에서의파일경로를 지정해줌

            string path = Application.persistentDataPath + "/";
            return Path.Combine(path, filename);
        }

        else                                                //그밖에 운영체제인경우(Windows 등등)
                {
            //나머지 에서의 파일경로(저장소?)

            string path = Application.dataPath + "/StreamingAssets/";
            return Path.Combine(path, filename);
        }
    }

    public void XmlRead()
    {
        // Each lookup needs an active object with this name that carries a GUIText; Find returns
        // null otherwise, and the line throws.
        AwsomeA = GameObject.Find("Awsome_A").guiText;
        AwsomeW = GameObject.Find("Awsome_W").guiText;
        AwsomeS = GameObject.Find("Awsome_S").guiText;
        AwsomeO = GameObject.Find("Awsome_O").guiText;
        AwsomeM = GameObject.Find("Awsome_M").guiText;
        AwsomeE = GameObject.Find("Awsome_E").guiText;

        string fullpath = pathForDocumentsFile("awsome.xml");             //외부저장소의 스코어 파일명 + 경로 지정

        XmlDocument xmldoc = new XmlDocument();                     //셋팅에 맞는 Xml문서 작성
        xmldoc.XmlResolver = null;

        // Reads from the file system, so a missing or malformed awsome.xml throws and no label is
        // updated.
        xmldoc.Load(fullpath);                          //외부저장소의 파일을 로딩

        XmlElement root = xmldoc.DocumentElement;                    //getDocumentElement == DocumentElement
        XmlNodeList objNodes = root.ChildNodes;


        foreach (XmlNode n in objNodes)
        {
            // Unknown children are skipped, and a repeated row overwrites the label text set by an
            // earlier one.
            switch (n.Name)
            {
                case "row1":
                    // InnerText joins all the text under the row, including text inside nested
                    // elements.
                    string A = n.InnerText;
                    AwsomeA.text = A;
                    break;
                case "row2":
                    string W = n.InnerText;
                    AwsomeW.text = W;
                    break;
                case "row3":
                    string S = n.InnerText;
                    AwsomeS.text = S;
                    break;
                case "row4":
                    string O = n.InnerText;
                    AwsomeO.text = O;
                    break;
                case "row5":
                    string M = n.InnerText;
                    AwsomeM.text = M;
                    break;
                case "row6":
                    string E = n.InnerText;
                    AwsomeE.text = E;
                    break;
            }
        }

    }
}
