/*
 * Labels a visual node with the TreeNode's Column when Label is null, and otherwise with Label,
 * coloured dark red when it is "yes" and dark green for anything else.
 */
using Newtonsoft.Json.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class TreeVisualNode : MonoBehaviour
{
    public TextMeshPro labelText;
    Color darkGreen = new Color(0, 0.5f, 0);
    Color darkRed = new Color(0.5f, 0, 0);
    public void Initialize(TreeNode treeNode)
    {
        if (treeNode.Label == null)
        {
            labelText.text = treeNode.Column ?? "";
            return;
        }
        labelText.text = treeNode.Label ?? "";

        if (labelText.text == "yes")
        {
            labelText.color = darkRed;
        }
        else
        {
            labelText.color = darkGreen;
        }


    }
}
