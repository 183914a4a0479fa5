/*
 * Defines the base types that code compiled by MacroCompiler derives from, plus the event hub a
 * view extender subscribes to. MacroCollection finds subclasses of WelvezoMacro, WelvezoFormatter
 * and ViewExtender by base-type name and creates each with its parameterless constructor.
 * ViewEventDispatcher lets the host fire view events and check beforehand whether any handler is
 * attached.
 */
using System;

namespace Welvezo
{
    public class WelvezoMacro
    {
        /// <summary>
        /// Sets Name to the runtime subclass name, so a class MyMacro gets "MyMacro", before the
        /// subclass constructor body runs and can change it.
        /// </summary>
        public WelvezoMacro() {
            Name = this.GetType().Name;
        }

        public string Name { get; set; } = "";
        public string Description { get; set; } = "";

        /// <summary>
        /// Does nothing unless overridden.
        /// </summary>
        public virtual void Execute(Application app)
        { 
        }
    }
    public class WelvezoFormatter
    {
        public WelvezoFormatter()
        {
            Name=GetType().Name;
        }

        public string Name { get; set; } = "";
        public string Description { get; set; } = "";

        /// <summary>
        /// The default returns one line holding s unchanged and ignores width.
        /// </summary>
        public virtual LineFormatInfo[] Format(String s, int width) {
            LineFormatInfo[] ret = new LineFormatInfo[1];
            ret[0] = new LineFormatInfo();
            ret[0].Content = s;
            return ret;
        }
    }

    public class ViewEventDispatcher {
        public delegate void OnFileChange();
        public delegate void OnFileReload();
        public delegate void OnOpen(String FileName);
        public delegate LineFormatInfo DisplayLine(String LineContent, long Line);
        public delegate LineFormatInfo[] DisplayPopup(String LineContent, long Line, int Width);
        public delegate void OnExpressionTrigger(long Offset);
        public delegate bool OnClose();


        public event OnOpen _OnOpen;
        public event DisplayPopup _DisplayPopup;
        public event DisplayLine _DisplayLine;
        public event OnClose _OnClose;
        public event OnExpressionTrigger _OnExpressionTrigger;
        public event OnFileChange _OnFileChange;
        public event OnFileReload _OnFileReload;

        public void TriggerOnOpen(String FileName) { 
            if(_OnOpen!=null)
                this._OnOpen(FileName);

        }
        /// <summary>
        /// The has…Handler methods let the host skip preparing arguments for events that nobody
        /// handles.
        /// </summary>
        public bool hasOnOpenHandler() { 
            return this._OnOpen!=null;
        }
        /// <summary>
        /// Returns null when no handler is attached. With several handlers, only the last one's
        /// result is returned, as with any multicast delegate.
        /// </summary>
        public LineFormatInfo[] TriggerDisplayPopup(String LineContent, long Line, int Width)
        {
            if(this._DisplayPopup!=null)
            return this._DisplayPopup(LineContent, Line, Width);
            return null;
        }
        public bool hasDisplayPopupHandler()
        {
            return this._DisplayPopup != null;
        }

        public LineFormatInfo TriggerDisplayLine(String LineContent, long Line)
        {
            if(this._DisplayLine!=null)
            return this._DisplayLine(LineContent, Line);
            return null;
        }
        public bool hasDisplayLineHandler()
        {
            return this._DisplayLine != null;
        }


        /// <summary>
        /// With no handler the close is allowed (true); otherwise the handler decides, the last one
        /// when several are attached.
        /// </summary>
        public bool TriggerOnClose()
        {
            if(_OnClose == null)
                return true;

            return this._OnClose();
        }
        public bool hasOnCloseHandler()
        {
            return this._OnClose != null;
        }


        public void TriggerOnExpressionTrigger(long Offset)
        {
            if(this._OnExpressionTrigger!=null)
            _OnExpressionTrigger(Offset);
        }
        public bool hasOnExpressionTriggerHandler()
        {
            return this._OnExpressionTrigger != null;
        }


        public void TriggerOnFileChange()
        { 
            if(this._OnFileChange!=null)
            _OnFileChange();
        }
        public bool hasOnFileChangeHandler()
        {
            return this._OnFileChange != null;
        }

        public void TriggerOnFileReload()
        {
            if(this._OnFileReload!=null)
            _OnFileReload();
        }
        public bool hasOnFileReloadHandler()
        {
            return this._OnFileReload != null;
        }


        public View RelatedView { get; set; }

    }


    /// <summary>
    /// Connect receives the dispatcher so a subclass can attach its handlers. FilePattern defaults
    /// to every file.
    /// </summary>
    public class ViewExtender
    {
        public String Name = "";
        public View _View;
        public Application _Application;
        public String FilePattern = "*.*";

        public virtual void Connect(ViewEventDispatcher dispatcher)
        {
        }

        private void OnOpen(String fileName)
        {
        }

        private bool Close()
        {
            return true;
        }
    }

    public class ValueProvider
    {
        /// <summary>
        /// Returns an empty string for any input. It is not virtual, so a subclass can only hide
        /// it.
        /// </summary>
        public String TransformValue(String LineContent) {
            return "";
        }
        
    }
}
