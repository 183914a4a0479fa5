using System;

namespace Welvezo
{
    /// <summary>
    /// Message severity type for LogOutput, can be used for coloring text.
    /// </summary>
    public enum MessageType
    {
        /// <summary>
        /// Standard is the zero value, so a default MessageType is a plain message. MacroLoader
        /// sends every macro failure as Error.
        /// </summary>
        Standard,
        Success,
        Warning,
        Error
    };

    /// <summary>
    /// Log level for LogOutput.
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// None is the zero value, so an unset LogLevel means no output. The members run from least
        /// to most detail, so keep this order if levels are compared by value.
        /// </summary>
        None,
        Error,
        Warning,
        Info
    };

    /// <summary>
    /// Search type for SearchInText.
    /// </summary>
    public enum SearchType
    {
        /// <summary>
        /// PlainText is the zero value and therefore the default search type.
        /// </summary>
        PlainText,
        Regex,
        Wildcard,
        InternPatterns,
    };

    /// <summary>
    /// Collection type (no usage atm.)
    /// </summary>
    public enum CollectTarget
    {
        /// <summary>
        /// Nothing is the zero value and therefore the default target.
        /// </summary>
        Nothing,
        Strings,
        Integer,
        HexInteger,
        Double
    };

    /// <summary>
    /// Flags to listen for specific events.
    /// </summary>
    [Flags]
    public enum ViewEvents
    {
        /// <summary>
        /// When the view gets closed.
        /// </summary>
        Close = 1,
        /// <summary>
        /// When the popup content for a selection/position is needed.
        /// </summary>
        PopupFormatFormat = 2,
        /// <summary>
        /// When a content string should be converted to a formatted string.
        /// This event can be used for primary match formatting.
        /// </summary>
        LineFormat = 4
    }

    /// <summary>
    /// Different macro types. 
    /// </summary>
    public enum MacroType
    {
        /// <summary>
        /// Unknown macro type - cannot be.
        /// </summary>
        Unknown,
        /// <summary>
        /// Basic macro type, no specific implementation.
        /// </summary>
        Standard,
        /// <summary>
        /// Formatter - can produce result for given text.
        /// </summary>
        Formatter,
        /// <summary>
        /// Can be used for value handling on a virtual disassembler.
        /// </summary>
        ValueTranslator,
        /// <summary>
        /// Bundles macros together to provide visual extension points.
        /// </summary>
        ViewExtension
    };

    /// <summary>
    /// Group orientation for dockable group (can be only horizontal in Xtensa Studio).
    /// Reserved for future implementation.
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        /// Vertical split:
        /// First0 &lt; Second
        /// Third &lt; Fourth
        /// </summary>
        Vertical = 1,
        /// <summary>
        /// Horizontal split:
        /// First  &lt; Third
        /// Second &lt; Fourth
        /// </summary>
        Horizontal = 2
    }

    /// <summary>
    /// Dock mode for DockableGroup or DockableView in Xtensa Studio.
    /// </summary>
    public enum DockMode
    {
        /// <summary>
        /// Appended as Tab on the given target.
        /// </summary>
        Tabbed,
        /// <summary>
        /// Split destination left.
        /// </summary>
        DockLeft,
        /// <summary>
        /// Split destination right.
        /// </summary>
        DockRight,
        /// <summary>
        /// Split destination top.
        /// </summary>
        DockTop,
        /// <summary>
        /// Split destination bottom.
        /// </summary>
        DockBottom
    };

    /// <summary>
    /// Arrange target for multiple views in Xtensa Studio.
    /// </summary>
    public enum ArrangeMode
    {
        /// <summary>
        /// Create a grid (distribute) with the activated tabs of all dockable groups.
        /// </summary>
        Grid = 0,
        /// <summary>
        /// Merge all activated views in current dockable group into one tab.
        /// </summary>
        SingleTab = 1,
        /// <summary>
        /// Arrange all active views of current dockable group into a column.
        /// </summary>
        VerticalTiles = 2,
        /// <summary>
        /// These values are explicit, so moving members does not renumber them. Keep each new value
        /// unique.
        /// </summary>
        HorizontalTiles = 3,

        LeftAndGrid = 4,
        TopAndGrid = 5,

        LeftAndTabbed = 6,
        TopAndTabbed = 7
    }

    /// <summary>
    /// Graph type enumeration for OverlayGraphView of view extensions.
    /// </summary>
    public enum GraphType
    {
        /// <summary>
        /// Numbering starts at 1, so default(GraphType), which is zero, matches no member. Treat
        /// zero as unset before switching on the value.
        /// </summary>
        XYGraph = 1,
        BarChart = 2,
        MultiBarChart = 3,
        SplitBarChart = 4
    }

    /// <summary>
    /// Left is the zero value, so an unset Alignment is Left.
    /// </summary>
    public enum Alignment
    {
        Left,
        Center,
        Right
    }
}
