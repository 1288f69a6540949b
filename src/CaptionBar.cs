/*
 * Passes a tab action to the parent control by reflection: a string command names a method of the
 * parent, anything else calls the parent's CaptionBarClickTab, and the tab is the only argument.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

class CaptionBar : ActionMenuHost
{
    public event ItemEventHandler AddTab;

    public event ItemEventHandler SelectTab;

    public event ItemEventHandler DeselectTab;

    public event ItemEventHandler CloseTab;

    public bool ShowTitle { private get; set; }

    public bool ShowCloseButton { private get; set; }

    public string Title { private get; set; }
    
    public string SubTitle { private get; set; }

    public string IconKey { private get; set; }

    public int ActiveTabIndex { private get; set; }

    public bool IsAddVisible { private get; set; }
    
    public bool IsLocked { private get; set; }
    
    public bool IsCollapsed { private get; set; }

    private TabStyle selectedTab;

    private TabStyle hoverTab;

    private UserControl hostControl;

    private Region tabRegion;

    private Stage stage;

    private string title;

    private string subTitle;

    private string iconKey;

    private bool showTitle;

    private bool showCloseButton;

    private bool isAddVisible;

    private bool isLocked;

    private bool isCollapsed;

    private bool isMouseDown;

    private bool isDragging;

    private int activeTabIndex;

    private int firstVisibleTab;

    private int tabWidth;

    private ItemEventHandler addTabHandler;

    private ItemEventHandler selectTabHandler;

    private ItemEventHandler deselectTabHandler;

    private ItemEventHandler closeTabHandler;

    private void CallCommand(object command, TabStyle sender)
    {
        // Mouse capture is released first, so input after the call goes to the control under the
        // pointer and not to this bar.
        this.Capture = false;

        // The lookup uses the parent's runtime type and finds public and non-public instance
        // methods. A parent without the method is skipped silently, and an overloaded name makes
        // GetMethod throw AmbiguousMatchException.
        Type type = this.Parent.GetType();
        MethodInfo eventCommand;
        string commandName;

        if (command is string)
        {
            commandName = Convert.ToString(command);
        }
        else
        {
            commandName = "CaptionBarClickTab";
        }

        eventCommand = type.GetMethod
        (
            commandName,
            BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance
        );

        if (eventCommand != null)
        {
            // The target method must take exactly one parameter that accepts a TabStyle, or Invoke
            // throws to the caller.
            object[] arguments = new object[] { sender };
            // An exception from the handler reaches the caller as itself, not wrapped in
            // TargetInvocationException.
            try
            {
                eventCommand.Invoke(Parent, arguments);
            }
            catch (TargetInvocationException exception)
            {
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
            }
        }
    }
}
