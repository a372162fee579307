/*
 * Mutable data holder for one numbered button: its label, enabled state and optional brushes, with
 * no change notification.
 */
using System.Windows.Media;

namespace torvetec.Models
{
    public class PageButtonInfo
    {
        public int Number { get; set; }
        public string? Content { get; set; }
        public bool IsEnabled { get; set; }
        public Brush? Background { get; set; }
        public Brush? Foreground { get; set; }
    }
}
