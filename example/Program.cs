// Plays Visual Studio's part and no more: it creates and sites SortUsingHelperPackage, then clicks
// the .vsct's button on the text of the file named by the first argument (none: no active document)
// and prints the selection afterwards.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml.Linq;
using EnvDTE;
using Microsoft.VisualStudio;
using Microsoft.VisualStudio.OLE.Interop;
using Microsoft.VisualStudio.Shell.Interop;
using SortUsing;

public class Program : Microsoft.VisualStudio.OLE.Interop.IServiceProvider
{
    private object dte;

    private static void Main(string[] args) => Console.Write(Click(args.Length > 0 ? File.ReadAllText(args[0]) : null));

    /// <summary>Clicks Sort Using with a selection of <paramref name="text"/>; returns the selection afterwards.</summary>
    public static string Click(string text)
    {
        var document = text == null ? null : Com.Of<Document>(_ => Com.Of<TextSelection>(c =>
        {
            if (c.MethodName == "Insert") text = (string)c.GetArg(0);
            return c.MethodName == "get_Text" ? text : null;
        }));
        var package = new SortUsingHelperPackage();
        ((IVsPackage)package).SetSite(new Program { dte = Com.Of<DTE>(_ => document) });

        var vsct = XDocument.Load(typeof(Program).Assembly.GetManifestResourceStream("vsct"));
        var ns = vsct.Root.Name.Namespace;
        var button = vsct.Descendants(ns + "Button").Single();
        var set = vsct.Descendants(ns + "GuidSymbol").Single(s => (string)s.Attribute("name") == (string)button.Attribute("guid"));
        var id = set.Elements(ns + "IDSymbol").Single(s => (string)s.Attribute("name") == (string)button.Attribute("id"));
        var guid = new Guid((string)set.Attribute("value"));
        ErrorHandler.ThrowOnFailure(((IOleCommandTarget)package).Exec(ref guid, Convert.ToUInt32((string)id.Attribute("value"), 16), 0, IntPtr.Zero, IntPtr.Zero));
        return text;
    }

    public int QueryService(ref Guid service, ref Guid riid, out IntPtr obj)
    {
        var found = service == typeof(SVsActivityLog).GUID ? Com.Of<IVsActivityLog>(_ => VSConstants.S_OK) : service == typeof(DTE).GUID ? dte : null;
        obj = found == null ? IntPtr.Zero : Marshal.GetIUnknownForObject(found);
        return found == null ? VSConstants.E_NOINTERFACE : VSConstants.S_OK;
    }

    /// <summary>Answers every call on a COM interface with what <c>answer</c> returns.</summary>
    private sealed class Com : RealProxy
    {
        private readonly Func<IMethodCallMessage, object> answer;

        private Com(Type type, Func<IMethodCallMessage, object> answer) : base(type) => this.answer = answer;

        public static object Of<T>(Func<IMethodCallMessage, object> answer) => new Com(typeof(T), answer).GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            return new ReturnMessage(answer(call), null, 0, call.LogicalCallContext, call);
        }
    }
}
