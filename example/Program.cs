// Example host: plays Unity's part. Loads a scene, runs frames and reads typed commands, one a line.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        Scenes.register();
        AppModel.isPC = true;
        string scene = "launcher";
        foreach (string arg in args)
        {
            if (arg == "--demo") AppModel.isDEMO = true;
            else scene = arg;
        }
        SceneManager.LoadSceneAsync(scene);
        Engine.runFrame();
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            try { Console.Write(command(line.Trim())); }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
    }

    // Runs one command; what it prints is returned.
    public static string command(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        string verb = words[0];
        if (verb == "show") return show();
        if (verb == "wait") { Engine.runSeconds(number(words[1])); return ""; }
        if (verb == "key") Input.pressKey(Enum.Parse<KeyCode>(words[1]));
        else if (verb == "axis") Input.setAxis(words[1], number(words[2]));
        else if (verb == "tilt") Input.acceleration = new Vector3(number(words[1]), 0, 0);
        else
        {
            GameObject target = GameObject.Find(words[1]);
            if (target == null) return "no active object " + words[1] + "\n";
            if (verb == "click") target.GetComponent<Button>().onClick.Invoke();
            else if (verb == "toggle") target.GetComponent<Toggle>().isOn = !target.GetComponent<Toggle>().isOn;
            else if (verb == "choose") target.GetComponent<Dropdown>().value = (int)number(words[2]);
            else if (verb == "hold" || verb == "release")
                foreach (Component c in target.GetComponents<Component>())
                {
                    if (verb == "hold" && c is IPointerDownHandler down) down.OnPointerDown(new PointerEventData());
                    if (verb == "release" && c is IPointerUpHandler up) up.OnPointerUp(new PointerEventData());
                }
            else return "unknown command " + verb + "\n";
        }
        Engine.runFrame();
        return "";
    }

    static float number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    // The screen as text: labels, images, sprites, toggles, dropdowns, buttons, music and camera.
    public static string show()
    {
        StringBuilder sb = new StringBuilder();
        foreach (GameObject go in Engine.sceneObjects)
        {
            if (!go.activeInHierarchy) continue;
            string path = go.name;
            for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is Text text) sb.AppendLine(path + ": " + text.text);
                else if (c is GUIText guiText) sb.AppendLine(path + ": " + guiText.text);
                else if (c is Image image) sb.AppendLine(path + " [image " + (image.sprite == null ? "none" : image.sprite.name) + " " + image.color + "]");
                else if (c is SpriteRenderer spriteRenderer) sb.AppendLine(path + " [sprite " + (spriteRenderer.sprite == null ? "none" : spriteRenderer.sprite.name) + (go.tag == "Untagged" ? "" : " " + go.tag) + " at " + (Vector2)go.transform.position + " angle " + go.transform.eulerAngles.z.ToString("F0", CultureInfo.InvariantCulture) + "]");
                else if (c is Toggle toggle) sb.AppendLine(path + " [toggle " + (toggle.isOn ? "on" : "off") + "]");
                else if (c is Dropdown dropdown) sb.AppendLine(path + " [dropdown " + (dropdown.options.Count > 0 ? dropdown.options[dropdown.value].text : "") + "]");
                else if (c is Button) sb.AppendLine(path + " [button]");
                else if (c is RectTransform rect) sb.AppendLine(path + " [bar " + rect.sizeDelta + "]");
                else if (c is AudioSource audio) sb.AppendLine("music: " + (audio.clip == null ? "none" : audio.clip.name) + (audio.isPlaying ? " playing" : " stopped"));
                else if (c is CameraController) sb.AppendLine("camera: " + go.transform.position);
                else if (go.name == "speedArrow" && c is Transform) sb.AppendLine(path + " [needle " + go.transform.eulerAngles.z.ToString("F0", CultureInfo.InvariantCulture) + "]");
            }
        }
        return sb.ToString();
    }
}
