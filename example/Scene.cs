// The engine's part: builds the scene, starts it, and turns typed lines into clicks, drags and scrolls.
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    MouseMove mouseMove;
    TreeVisualizer visualizer;

    public Scene()
    {
        Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
        mouseMove = Camera.main.gameObject.AddComponent<MouseMove>();
        // The template's tag and components are copied by the stub's Instantiate, which repoints
        // labelText at each copy's own TextMeshPro.
        var prefab = new GameObject("TreeNode") { tag = "node" };
        prefab.AddComponent<TreeVisualNode>().labelText = prefab.AddComponent<TextMeshPro>();
        // This also keeps the template out of Show, which lists objects tagged node.
        Object.Destroy(prefab); // a prefab is an asset, not a scene object
        visualizer = new GameObject("TreeVisualizer").AddComponent<TreeVisualizer>();
        visualizer.treeNodePrefab = prefab;
        visualizer.textMeshPro = visualizer.gameObject.AddComponent<TMP_Text>();
        // Each public Button field gets its own Button, which Type later finds by field name and
        // clicks.
        foreach (var field in typeof(TreeVisualizer).GetFields().Where(f => f.FieldType == typeof(Button)))
            field.SetValue(visualizer, new Button());
        // With no frame loop, Start and later Update run only when sent here by name.
        mouseMove.SendMessage("Start");
        visualizer.SendMessage("Start");
    }

    // button1 to button6, exit; drag DX DY; scroll AMOUNT
    public void Type(string line)
    {
        // The first word picks the action; any word other than drag or scroll clicks the
        // visualizer's public Button field of that name, if there is one.
        var words = line.Split(' ');
        if (words[0] == "drag")
        {
            // The first Update runs with a new press at the origin, the second with the button
            // held at DX,DY.
            Input.mousePosition = Vector3.zero;
            Input.mouseButtonDown = Input.mouseButton = true;
            mouseMove.SendMessage("Update");
            Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
            Input.mouseButtonDown = false;
            mouseMove.SendMessage("Update");
            Input.mouseButton = false;
        }
        else if (words[0] == "scroll")
        {
            Input.scrollWheel = float.Parse(words[1]);
            mouseMove.SendMessage("Update");
            Input.scrollWheel = 0;
        }
        else
            (typeof(TreeVisualizer).GetField(words[0])?.GetValue(visualizer) as Button)?.onClick.Invoke();
    }

    /// <summary>
    /// Visualizer text comes first, then each node-tagged object as a line's two ends or a label's
    /// text, position and colour, then the camera.
    /// </summary>
    public string Show() => string.Join("\n", GameObject.FindGameObjectsWithTag("node")
        .Select(g => g.GetComponent<LineRenderer>() is LineRenderer line ? $"line {line.GetPosition(0)} {line.GetPosition(1)}"
            : $"{g.GetComponent<TMP_Text>().text} {g.transform.position} {g.GetComponent<TMP_Text>().color}")
        .Prepend(visualizer.textMeshPro.text)
        .Append($"camera {Camera.main.transform.position} {Camera.main.orthographicSize}"));

    static void Main()
    {
        var scene = new Scene();
        var quit = false;
        // A quit raised by a typed line ends the loop after that line's output is printed.
        Application.quitting += () => quit = true;
        string line;
        while (!quit && (line = System.Console.ReadLine()) != null)
        {
            scene.Type(line);
            System.Console.WriteLine(scene.Show());
        }
    }
}
