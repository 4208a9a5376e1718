/*
 * Lets a window be moved by dragging anywhere on it with the left mouse button, switched on
 * through an attached boolean property. Setting the property to true subscribes one shared static
 * mouse-move handler to the window, and setting it to false removes that handler again.
 */
using System.Windows;
using System.Windows.Input;

namespace CalibrationTool.Behaviors;

public class DragBehavior
{
    public static readonly DependencyProperty EnableDragProperty =
        DependencyProperty.RegisterAttached("EnableDrag",
                                            typeof(bool),
                                            typeof(DragBehavior),
                                            new(false, OnEnableDragChanged));

    public static void SetEnableDrag(DependencyObject element, bool value)
    {
        element.SetValue(EnableDragProperty, value);
    }

    public static bool GetEnableDrag(DependencyObject element)
    {
        return (bool)element.GetValue(EnableDragProperty);
    }

    private static void OnEnableDragChanged(DependencyObject dependencyObject,
                                            DependencyPropertyChangedEventArgs dependencyPropertyChangedEventArgs)
    {
        // Only a Window reacts; on any other element the value is stored but does nothing.
        if (dependencyObject is not Window window || dependencyPropertyChangedEventArgs.NewValue is not bool)
        {
            return;
        }

        if ((bool)dependencyPropertyChangedEventArgs.NewValue)
        {
            window.MouseMove += mouseMove;
        }
        else
        {
            window.MouseMove -= mouseMove;
        }
    }

    private static void mouseMove(object sender,
                                  MouseEventArgs mouseEventArgs)
    {
        // DragMove is valid only while the left button is down, so moves without it are ignored.
        if (sender is Window window && mouseEventArgs.LeftButton == MouseButtonState.Pressed)
        {
            window.DragMove();
        }
    }
}
