// Stand-in for the Daikon Forge GUI library: the controls and the declarations the scripts name.
// Controls hold their values; nothing is drawn.
using System;
using UnityEngine;

public class dfControl : MonoBehaviour { }

public class dfLabel : dfControl
{
    public string Text;
}

public class dfSprite : dfControl
{
    public string SpriteName;
    public float FillAmount = 1;
}

public class dfPanel : dfControl
{
    public Vector2 RelativePosition;
}

public class dfEventCategoryAttribute : Attribute
{
    public dfEventCategoryAttribute(string category) { }
}

public class dfMouseEventArgs { }
public class dfTouchEventArgs { }
public class dfDragEventArgs { }
public class dfFocusEventArgs { }
public class dfKeyEventArgs { }
public class dfTweenPlayableBase { }
public class dfGestureBase { }
public class dfList<T> { }
public class dfRenderData { }
public class dfTouchInfo { }
