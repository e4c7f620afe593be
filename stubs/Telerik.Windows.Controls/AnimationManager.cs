/*
 * Stand-in for Telerik UI for WPF's AnimationManager (Telerik.Windows.Controls.dll), written from its
 * one caller: MainWindow sets IsAnimationEnabledProperty to false on itself. The stand-in controls
 * have no animations, so the attached property only holds that setting.
 */
using System.Windows;

namespace Telerik.Windows.Controls.Animation
{
    public static class AnimationManager
    {
        /// <summary>
        /// Whether the controls inside an element animate; true unless set.
        /// </summary>
        public static readonly DependencyProperty IsAnimationEnabledProperty =
            DependencyProperty.RegisterAttached("IsAnimationEnabled", typeof(bool), typeof(AnimationManager),
                new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));
    }
}
