/*
 * Base control for the viewers. It holds fields that derived controls share, such as the tooltip,
 * accent colour, opacity and scale factors, and declares pan and zoom gesture events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable 0067 // The event 'event' is never used

internal class ViewerBase : Control
{
    #region vars

    private const long MAXDWORD = 0xffffffff;

    internal event EventHandler PanGestureDown;
    internal event EventHandler PanGestureUp;
    internal event EventHandler ZoomGesture;

    protected bool isHighlighted;
    protected byte opacity;
    protected Color accentColor;
    /// <summary>
    /// ViewerBase does not create the tooltip; ActionMenuHost's constructor does. The ToolTip
    /// property returns it to callers.
    /// </summary>
    protected ToolTip toolTip;
    protected float scaleX, scaleY;
    
    private WindowHandleHolder windowHandleHolder;
    private ControlTheme theme;
    private Point gestureStartPoint;
    private Point gestureLastPoint;
    private int gestureDistance;
    private bool gestureActive;

    #endregion vars

    public Color AccentColor { set; private get; }
    public ToolTip ToolTip { get { return toolTip; } }

    public byte Opacity { set; private get; }

}
