using System.Reflection;
using System.Windows.Forms;

// Windows Forms under Mono keeps one state for every control: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the controls as a user does: a press and release of the left button at a point.
/// </summary>
internal static class Ui
{
    public static void Click(Control control, int x, int y)
    {
        MouseEventArgs args = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        Call(control, "OnMouseDown", args);
        Call(control, "OnMouseUp", args);
    }

    /// <summary>
    /// Clicks the middle of a bar button, as laid out by its bar.
    /// </summary>
    internal static void Click(ActionMenuHost bar, ActionBarButtonEventArgs button)
    {
        bar.ButtonAt(0, 0);
        Click(bar, button.Left + button.Width / 2, button.Top + button.Height / 2);
    }

    public static void Call(object target, string method, params object[] args)
    {
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Array.ConvertAll(args, a => a.GetType()), null).Invoke(target, args);
    }

    public static T Field<T>(object target, string name)
    {
        for (System.Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
                return (T)field.GetValue(target);
        }
        throw new System.MissingFieldException(name);
    }
}
