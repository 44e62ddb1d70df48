/*
 * Declares many sealed holder classes, each exposing one static readonly Instance that is created
 * when the type is first initialized. Most holders carry nothing but that field. A few add an
 * Invoke method: five fetch a bitmap from Resources2.ResourceManager by a fixed key and
 * Resources2.Culture, one hands a query over Win32_LogonSession to a ConnectionDescriptor, and one
 * splits text on newlines. Callers reach this behaviour through Holder.Instance.Invoke(...), so
 * there is no instance state and no call order to keep. Three public delegate types are also
 * declared between the classes, two of them with identical parameter lists.
 */
using System;
using System.Collections.Concurrent;
using System.DirectoryServices;
using System.Drawing.Printing;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceProcess;
using System.Windows.Forms;

namespace App
{ internal sealed class SingletonHolder01
    { internal static readonly SingletonHolder01 Instance = new SingletonHolder01();
    } internal sealed class SingletonHolder02
    { internal static readonly SingletonHolder02
        Instance = new SingletonHolder02();
    } public delegate void StartupNotesVersionHandler(System.String websiteStartupNotesVersion);

    /// <summary>
    /// The runtime runs a static field initializer once, before the type's first use, so every read
    /// of Instance returns the same object for the life of the program. Creating it costs nothing
    /// beyond an empty object, because this holder and most of the others declare no fields or
    /// methods. The StartupNotesVersionHandler delegate above takes a single string, and it has no
    /// tie to any holder here.
    /// </summary>
    internal sealed class SingletonHolder03
    { internal static readonly SingletonHolder03 Instance = new
        SingletonHolder03();
    } internal sealed class SingletonHolder04
    { internal static readonly SingletonHolder04 Instance = new
        SingletonHolder04();
    } internal sealed class SingletonHolder05
    { internal static readonly SingletonHolder05 Instance = new
        SingletonHolder05();
    } internal sealed class SingletonHolder06
    { internal static readonly SingletonHolder06 Instance = new
        SingletonHolder06();
    } internal sealed class SingletonHolder07
    { internal static readonly SingletonHolder07 Instance = new
        SingletonHolder07();
    } internal sealed class SingletonHolder08
    { internal static readonly SingletonHolder08 Instance = new
        SingletonHolder08();
    } internal sealed class SingletonHolder09
    { internal static readonly SingletonHolder09 Instance = new
        SingletonHolder09();
    } internal sealed class SingletonHolder10
    { internal static readonly SingletonHolder10 Instance = new
        SingletonHolder10();
    } internal sealed class SingletonHolder11
    { internal static readonly SingletonHolder11 Instance = new
        SingletonHolder11();
    } internal sealed class SingletonHolder12
    { internal static readonly SingletonHolder12 Instance = new
        SingletonHolder12();
    } internal sealed class SingletonHolder13
    { internal static readonly SingletonHolder13 Instance = new
        SingletonHolder13();
    } internal sealed class SingletonHolder14
    { internal static readonly SingletonHolder14 Instance = new
        SingletonHolder14();
    } internal sealed class SingletonHolder15
    { protected internal static readonly SingletonHolder15
        Instance = new SingletonHolder15();
    } internal sealed class SingletonHolder16
    { internal static readonly SingletonHolder16 Instance = new
        SingletonHolder16();
    } internal sealed class SingletonHolder17
    { internal static readonly SingletonHolder17 Instance = new
        SingletonHolder17();
    } internal sealed class SingletonHolder18
    { internal static readonly SingletonHolder18 Instance = new
        SingletonHolder18();
    } internal sealed class SingletonHolder19
    { internal static readonly SingletonHolder19 Instance = new
        SingletonHolder19();
    } internal sealed class SingletonHolder20
    { protected internal static readonly SingletonHolder20
        Instance = new SingletonHolder20();
    } internal sealed class SingletonHolder21
    { internal static readonly SingletonHolder21 Instance = new
        SingletonHolder21();
    } internal sealed class SingletonHolder22
    { internal static readonly SingletonHolder22 Instance = new
        SingletonHolder22();
    } internal sealed class SingletonHolder23
    { protected internal static readonly SingletonHolder23
        Instance = new SingletonHolder23();
    } internal sealed class SingletonHolder24
    { internal static readonly SingletonHolder24 Instance = new
        SingletonHolder24();
    } internal sealed class SingletonHolder25
    { internal static readonly SingletonHolder25 Instance = new
        SingletonHolder25();
    } internal sealed class SingletonHolder26
    { internal static readonly SingletonHolder26 Instance = new
        SingletonHolder26();
    } internal sealed class SingletonHolder27
    { internal static readonly SingletonHolder27 Instance = new
        SingletonHolder27();
    } internal sealed class SingletonHolder28
    { internal static readonly SingletonHolder28 Instance = new
        SingletonHolder28();
    } internal sealed class SingletonHolder29
    { internal static readonly SingletonHolder29 Instance = new
        SingletonHolder29();
    } internal sealed class SingletonHolder30
    { internal static readonly SingletonHolder30 Instance = new
        SingletonHolder30();
    } internal sealed class SingletonHolder31
    { internal static readonly SingletonHolder31 Instance = new
        SingletonHolder31();
    } internal sealed class SingletonHolder32
    { internal static readonly SingletonHolder32 Instance = new
        SingletonHolder32();
    } internal sealed class SingletonHolder33
    { internal static readonly SingletonHolder33
        Instance = new SingletonHolder33();
    } internal sealed class SingletonHolder34
    { internal static readonly SingletonHolder34 Instance = new
        SingletonHolder34();
    } internal sealed class SingletonHolder35
    { internal static readonly SingletonHolder35 Instance = new
        SingletonHolder35();
    } internal sealed class SingletonHolder36
    { internal static readonly SingletonHolder36 Instance = new
        SingletonHolder36();
    } internal sealed class SingletonHolder37
    { internal static readonly SingletonHolder37 Instance = new
        SingletonHolder37();
    } internal sealed class SingletonHolder38
    { internal static readonly SingletonHolder38 Instance = new
        SingletonHolder38();
    } internal sealed class SingletonHolder39
    { internal static readonly SingletonHolder39 Instance = new
        SingletonHolder39();
    } internal sealed class BatchPatchProjectIconResourceHolder
    { internal static readonly BatchPatchProjectIconResourceHolder Instance = new
        BatchPatchProjectIconResourceHolder();
        /// <summary>
        /// A direct cast is used rather than "as". A stored object of another type therefore throws
        /// InvalidCastException, while a null lookup result comes back as null, so callers must
        /// handle both. Every call repeats the lookup with the current Resources2.Culture, and this
        /// class caches nothing, so a culture change affects the next call.
        /// </summary>
        internal System.Drawing.Bitmap Invoke() { return (System.Drawing.Bitmap)Resources2.ResourceManager.GetObject("BatchPatchProjectIcon16x16", Resources2.Culture); }
    } internal sealed class SingletonHolder41
    { protected internal static readonly SingletonHolder41
        Instance = new SingletonHolder41();
    } internal sealed class CreateSessionHandler
    { internal static readonly CreateSessionHandler Instance = new
        CreateSessionHandler();
        /// <summary>
        /// Callers get whatever descriptor.Query returns for a query that selects every column of
        /// every Win32_LogonSession instance. The query text is fixed, so filtering by session type
        /// or user is left to the caller working on the ResultFunc. The connection and its
        /// credentials come entirely from the descriptor passed in, and this holder keeps no
        /// reference to it after returning.
        /// </summary>
        internal ResultFunc Invoke(ConnectionDescriptor descriptor) => descriptor.Query("SELECT * FROM Win32_LogonSession");
    } internal sealed class SingletonHolder43
    { internal static readonly SingletonHolder43 Instance = new
        SingletonHolder43();
    } internal sealed class SingletonHolder44
    { internal static readonly SingletonHolder44 Instance = new
        SingletonHolder44();
    } internal sealed class SingletonHolder45
    { internal static readonly SingletonHolder45
        Instance = new SingletonHolder45();
    } internal sealed class SingletonHolder46
    { internal static readonly SingletonHolder46 Instance = new
        SingletonHolder46();
    } internal sealed class SingletonHolder47
    { internal static readonly SingletonHolder47
        Instance = new SingletonHolder47();
    } internal sealed class SingletonHolder48
    { internal static readonly SingletonHolder48
        Instance = new SingletonHolder48();
    } internal sealed class SingletonHolder49
    { internal static readonly SingletonHolder49 Instance = new
        SingletonHolder49();
    } internal sealed class SingletonHolder50
    { internal static readonly SingletonHolder50 Instance = new
        SingletonHolder50();
    } internal sealed class CreateModifyEditMaroonDotResourceHolder
    { internal static readonly CreateModifyEditMaroonDotResourceHolder
        Instance = new CreateModifyEditMaroonDotResourceHolder();
        /// <summary>
        /// Same lookup-and-cast shape as the other resource holders, here with the key
        /// "CreateModifyEdit_16x16_maroonDot". The key must match the resource name exactly as
        /// stored, including underscores and case.
        /// </summary>
        internal System.Drawing.Bitmap Invoke() { return (System.Drawing.Bitmap)Resources2.ResourceManager.GetObject("CreateModifyEdit_16x16_maroonDot", Resources2.Culture); }
    } internal sealed class JobQueueAdvancedPlayResourceHolder
    { internal static readonly JobQueueAdvancedPlayResourceHolder
        Instance = new JobQueueAdvancedPlayResourceHolder();
        /// <summary>
        /// Fetches the "JobQueueAdvancedPlay16x16" resource afresh on each call. Since nothing is
        /// cached here, code that needs one shared Bitmap must keep the returned object itself.
        /// </summary>
        internal System.Drawing.Bitmap Invoke() { return (System.Drawing.Bitmap)Resources2.ResourceManager.GetObject("JobQueueAdvancedPlay16x16", Resources2.Culture); }
    } internal sealed class SplitLinesProxy
    { internal static readonly SplitLinesProxy
        Instance = new SplitLinesProxy();
        /// <summary>
        /// A null input gives a null array instead of an exception, thanks to the ?. operator. Only
        /// '\n' separates lines, so "a\r\nb" yields ["a\r", "b"] with the carriage return kept. A
        /// trailing newline as in "a\n" yields ["a", ""], and an empty string yields a one-element
        /// array holding "".
        /// </summary>
        internal string[] Invoke(string text) => text?.Split('\n');
    } internal sealed class SingletonHolder54
    { internal static readonly SingletonHolder54
        Instance = new SingletonHolder54();
    } internal sealed class CpuResourceHolder
    { internal static readonly CpuResourceHolder
        Instance = new CpuResourceHolder();
        /// <summary>
        /// Resource key "cpu16x16" is written in lower case, unlike its neighbours, and it must be
        /// passed exactly as stored. The result is cast straight to Bitmap, so a null lookup passes
        /// through as null.
        /// </summary>
        internal System.Drawing.Bitmap Invoke() { return (System.Drawing.Bitmap)Resources2.ResourceManager.GetObject("cpu16x16", Resources2.Culture); }
    } internal sealed class SingletonHolder56
    { internal static readonly SingletonHolder56
        Instance = new SingletonHolder56();
    } public delegate void GridRowHandler(System.Windows.Forms.DataGridView dataGridViewACTIVE,
        System.Windows.Forms.DataGridViewRow row, System.String text, System.String color, System.DateTime dt);
    /// <summary>
    /// Holder whose Invoke returns the "Blue3_20x20" bitmap. The GridRowHandler delegate declared
    /// just above takes the grid, one of its rows, two strings and a DateTime, in that order.
    /// </summary>
    internal sealed class Blue3ResourceHolder
    { internal static readonly Blue3ResourceHolder Instance = new
        Blue3ResourceHolder();
        /// <summary>
        /// Lookup uses Resources2.Culture at call time, so the culture chosen decides which
        /// localized copy of "Blue3_20x20" is returned.
        /// </summary>
        internal System.Drawing.Bitmap Invoke() { return (System.Drawing.Bitmap)Resources2.ResourceManager.GetObject("Blue3_20x20", Resources2.Culture); }
    } internal sealed class SingletonHolder58
    { internal static readonly SingletonHolder58 Instance = new
        SingletonHolder58();
    } public delegate void GridRowCallback(System.Windows.Forms.DataGridView dataGridViewACTIVE,
        System.Windows.Forms.DataGridViewRow row, System.String text, System.String color, System.DateTime dt);
    /// <summary>
    /// GridRowHandler and GridRowCallback have identical parameter lists, yet they are distinct
    /// delegate types. A method group converts to either one, but a variable of one type cannot be
    /// assigned to the other without wrapping it in a new delegate. Holders such as
    /// SingletonHolder61 mark Instance protected internal. In a sealed class no subclass can exist,
    /// so that access works out the same as internal.
    /// </summary>
    internal sealed class SingletonHolder59
    { internal static readonly SingletonHolder59 Instance = new
        SingletonHolder59();
    } internal sealed class SingletonHolder60
    { internal static readonly SingletonHolder60 Instance = new
        SingletonHolder60();
    } internal sealed class SingletonHolder61
    { protected internal static readonly SingletonHolder61
        Instance = new SingletonHolder61();
    } internal sealed class SingletonHolder62
    { internal static readonly SingletonHolder62 Instance = new
        SingletonHolder62();
    } internal sealed class SingletonHolder63
    { internal static readonly SingletonHolder63
        Instance = new SingletonHolder63();
    } internal sealed class Arrow2DownGrayResourceHolder
    { internal static readonly Arrow2DownGrayResourceHolder Instance = new
        Arrow2DownGrayResourceHolder();
        /// <summary>
        /// Last of the resource holders, for the "arrow2DownGray_16x16" image. As with the others,
        /// a wrong stored type throws on the cast, and each call performs a new lookup.
        /// </summary>
        internal System.Drawing.Bitmap Invoke() { return (System.Drawing.Bitmap)Resources2.ResourceManager.GetObject("arrow2DownGray_16x16", Resources2.Culture); }
    }
}
