/// <summary>
/// Plain data node with a column, threshold, label, height and left and right children.
/// </summary>
public class TreeNode
{
    public string Column;
    public double Threshold;
    public string Label;
    public int Height;
    public TreeNode Left;
    public TreeNode Right;
}
