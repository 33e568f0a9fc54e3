using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.Core
{
    /// <summary>
    /// Walks the visual tree below or above an element.
    /// </summary>
    public static class VisualTree
    {
        public static T FindDescendant<T>(this DependencyObject element) where T : DependencyObject
        {
            return FindDescendant(element, typeof(T)) as T;
        }

        /// <summary>
        /// Breadth first, so the match nearest to the element wins.
        /// </summary>
        public static DependencyObject FindDescendant(DependencyObject element, Type type)
        {
            foreach (DependencyObject child in EnumerateDescendants(element))
            {
                if (type.IsInstanceOfType(child))
                {
                    return child;
                }
            }

            return null;
        }

        public static IEnumerable<T> FindDescendants<T>(this DependencyObject element) where T : DependencyObject
        {
            foreach (DependencyObject child in EnumerateDescendants(element))
            {
                if (child is T match)
                {
                    yield return match;
                }
            }
        }

        public static T FindDescendantByName<T>(this DependencyObject element, string name) where T : FrameworkElement
        {
            foreach (DependencyObject child in EnumerateDescendants(element))
            {
                if (child is T match && IsNamed(match, name))
                {
                    return match;
                }
            }

            return null;
        }

        public static FrameworkElement FindDescendantByName(this DependencyObject element, string name)
        {
            return FindDescendantByName<FrameworkElement>(element, name);
        }

        public static T FindAscendant<T>(this DependencyObject element) where T : DependencyObject
        {
            return FindAscendant(element, typeof(T)) as T;
        }

        public static object FindAscendant(this DependencyObject element, Type type)
        {
            DependencyObject parent = element == null ? null : VisualTreeHelper.GetParent(element);
            while (parent != null && !type.IsInstanceOfType(parent))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            return parent;
        }

        public static FrameworkElement FindAscendantByName(DependencyObject element, string name)
        {
            DependencyObject parent = element == null ? null : VisualTreeHelper.GetParent(element);
            while (parent != null && !(parent is FrameworkElement named && IsNamed(named, name)))
            {
                parent = VisualTreeHelper.GetParent(parent);
            }

            return parent as FrameworkElement;
        }

        /// <summary>
        /// Template part names differ only in case between versions of the templates ("OKButton", "OkButton").
        /// </summary>
        private static bool IsNamed(FrameworkElement element, string name)
        {
            return string.Equals(element.Name, name, StringComparison.OrdinalIgnoreCase);
        }

        private static IEnumerable<DependencyObject> EnumerateDescendants(DependencyObject element)
        {
            if (element == null)
            {
                yield break;
            }

            var queue = new Queue<DependencyObject>();
            queue.Enqueue(element);
            while (queue.Count > 0)
            {
                DependencyObject current = queue.Dequeue();
                int count = VisualTreeHelper.GetChildrenCount(current);
                for (int i = 0; i < count; i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(current, i);
                    yield return child;
                    queue.Enqueue(child);
                }
            }
        }
    }
}
