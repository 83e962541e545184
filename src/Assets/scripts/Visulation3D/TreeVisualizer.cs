/*
 * Loads a tree and a result text from Resources when one of six buttons is clicked, shows the
 * text, and draws the tree as node prefabs joined by lines with threshold labels. Each click first
 * destroys every object tagged "node", which includes all lines and labels made here.
 * VisualizeTree recurses from the root at the origin and narrows the child spacing at each level
 * by a Height-based divisor. The exit button quits the application.
 */
using System;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TreeVisualizer : MonoBehaviour
{
    public GameObject treeNodePrefab; // Ağaç düğümlerini temsil eden prefab
    public Button button1;
    public Button button2;
    public Button button3;
    public Button button4;
    public Button button5;
    public Button button6;
    public Button exit;
    public TMP_Text textMeshPro;
    /// <summary>
    /// Tracks which Height is logged next, and is reset to 0 on each click.
    /// </summary>
    private int yukseklik;

    private void Start()
    {
        button1.onClick.AddListener(() => OnButtonClicked("tree1", "sonuc1"));
        button2.onClick.AddListener(() => OnButtonClicked("tree2", "sonuc2"));
        button3.onClick.AddListener(() => OnButtonClicked("tree3", "sonuc3"));
        button4.onClick.AddListener(() => OnButtonClicked("Mediantree1", "mediansonuc1"));
        button5.onClick.AddListener(() => OnButtonClicked("Mediantree2", "mediansonuc2"));
        button6.onClick.AddListener(() => OnButtonClicked("Mediantree3", "mediansonuc3"));
        exit.onClick.AddListener(() => CloseApp());
    }

    private void CloseApp()
    {
        Application.Quit();
    }


    private void OnButtonClicked(string treeFileName, string sonucFileName)
    {
        yukseklik = 0;

        // Destroy is deferred to the end of the frame, so the old objects still exist while the
        // new tree is built.
        foreach (var node in GameObject.FindGameObjectsWithTag("node"))
        {
            Destroy(node);
        }

        TextAsset sonucFile = Resources.Load<TextAsset>(sonucFileName);


        TextAsset jsonFile = Resources.Load<TextAsset>(treeFileName);

        // Both assets must load, or nothing new is drawn even though the old tree is already being
        // removed.
        if (jsonFile != null && sonucFile != null)
        {
            string jsonString = jsonFile.text;
            textMeshPro.text = sonucFile.text;

            TreeNode root = JsonConvert.DeserializeObject<TreeNode>(jsonString);
            VisualizeTree(root, Vector3.zero, nodeWidth, root.Threshold);
        }
        else
        {
            Debug.LogError($"Belirtilen dosya bulunamadı: {treeFileName}");
        }
    }


    private float nodeWidth = 100f;
    private float nodeHeight = 10f;

    private void VisualizeTree(TreeNode node, Vector3 position, float horizontalSpacing, double threshold)
    {
        // ötelemeleri bulma        
        GameObject newNode = Instantiate(treeNodePrefab, position, Quaternion.identity);
        newNode.GetComponent<TreeVisualNode>().Initialize(node);
        float spacingDivisor;
        // The child offset is divided by this value. A Height 0 root gives sqrt(3) ≈ 1.73, so its
        // children sit at ±100 and pass 57.7 down. Height 1 gives 2.5, Height 2 about 2.08, and
        // Height 3 about 1.18, so whole-number Heights always narrow the spacing.
        if (node.Height == 0)
        {
            spacingDivisor = (float)Math.Sqrt((node.Height + 1) * 3f);
        }
        else if (node.Height == 1)
        {
            spacingDivisor = (float)Math.Sqrt(node.Height) * 2.5f;
        }
        else if (node.Height == 2)
        {
            spacingDivisor = (float)Math.Sqrt((node.Height + 1) * 0.5f) * 1.7f;
        }
        else
        {
            spacingDivisor = (float)Math.Sqrt((node.Height + 1) * 0.35);
        }

        // A log line is written only when Height equals `yukseklik`, which then advances. Each
        // Height therefore logs at most once per click, and only after every lower Height has
        // logged.
        if (yukseklik == node.Height)
        {
            Debug.Log("Height : " + node.Height + "    value :" + (horizontalSpacing / spacingDivisor));
            yukseklik++;
        }
        // The downward step to the children shortens as Height grows: Height 0 gives -(10 - 0.71)
        // ≈ -9.29, and Height 1 gives -9.
        float verticalSpacing = -(nodeHeight - (float)Math.Sqrt((node.Height + 1) * 0.5f));
        if (node.Left != null)
        {
            Vector3 leftChildPosition = position + new Vector3(-horizontalSpacing, verticalSpacing, 0);
            VisualizeTree(node.Left, leftChildPosition, horizontalSpacing / spacingDivisor, node.Left.Threshold);
            DrawLine(position, leftChildPosition);
            Vector3 textPosition;

            // Up to Height 5, the left edge label sits at the edge midpoint with a "<" prefix.
            // Deeper down, the bare value sits 2 units below the node.
            if (node.Height <= 5)
            {
                textPosition = (position + leftChildPosition) / 2;
            }
            else
            {
                textPosition = position - new Vector3(0, 2, 0);
            }

            DrawLine(position, leftChildPosition);
            if (node.Height <= 5)
            {
                DrawText(textPosition, "<" + threshold.ToString("F2"));
            }
            else
            {
                DrawText(textPosition, threshold.ToString("F2"));
            }
        }


        if (node.Right != null)
        {
            Vector3 rightChildPosition = position + new Vector3(horizontalSpacing, verticalSpacing, 0);
            VisualizeTree(node.Right, rightChildPosition, horizontalSpacing / spacingDivisor, node.Right.Threshold);
            DrawLine(position, rightChildPosition);
            // Right edges get a ">" label only up to Height 5. The value is this node's own
            // Threshold with two decimals, so 0.456 shows as "0.46".
            if (node.Height <= 5)
            {
                Vector3 textPosition = (position + rightChildPosition) / 2;
                DrawText(textPosition, ">" + threshold.ToString("F2"));
            }
            DrawLine(position, rightChildPosition);
        }
    }


    void DrawLine(Vector3 start, Vector3 end)
    {
        GameObject lineObj = new GameObject("ConnectionLine")
        {
            tag = "node"
        };
        LineRenderer lr = lineObj.AddComponent<LineRenderer>();
        lr.sortingOrder = -5;
        // The Sprites/Default shader uses vertex colours, which lets the black start and end
        // colours show.
        lr.material = new Material(Shader.Find("Sprites/Default"));
        lr.startColor = Color.black;
        lr.endColor = Color.black;
        lr.startWidth = 0.15f;
        lr.endWidth = 0.15f;
        // Indexes 0 and 1 rely on the LineRenderer's default of two positions.
        lr.SetPosition(0, start);
        lr.SetPosition(1, end);
    }


    void DrawText(Vector3 position, string text)
    {
        GameObject textObj = new GameObject("NumberText")
        {
            tag = "node"
        };
        TextMeshPro label = textObj.AddComponent<TextMeshPro>();
        label.fontSize = 15;
        label.alignment = TextAlignmentOptions.Midline;
        label.alignment = TextAlignmentOptions.Center;
        label.color = Color.green;
        label.text = text;
        textObj.transform.position = position;
    }
}
