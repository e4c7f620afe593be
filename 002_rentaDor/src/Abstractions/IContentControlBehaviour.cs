/*
 * One step of a notification: the template that shows it and its buttons by role
 * ("Cancel", "Next", "Back").
 */
using System.Collections.Generic;
using System.Windows;
using rentaDor.Model;

namespace rentaDor.Abstractions
{
    public interface IContentControlBehaviour
    {
        DataTemplate ControlTemplate { get; }

        Dictionary<string, ControlWithPathModel> Buttons { get; }
    }
}
