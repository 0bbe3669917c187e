using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.Devices;

namespace EnterpriseRootDirToolkit.My
{
    [GeneratedCode("MyTemplate", "11.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerHidden]
        public MyComputer() : base()
        {
        }
    }

    [HideModuleName]
    [GeneratedCode("MyTemplate", "11.0.0.0")]
    [StandardModule]
    internal sealed class MyProject
    {
        private static readonly global::EnterpriseRootDirToolkit.My.MyProject.ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new global::EnterpriseRootDirToolkit.My.MyProject.ThreadSafeObjectProvider<MyComputer>();

        private static readonly global::EnterpriseRootDirToolkit.My.MyProject.ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new global::EnterpriseRootDirToolkit.My.MyProject.ThreadSafeObjectProvider<MyApplication>();

        private static readonly global::EnterpriseRootDirToolkit.My.MyProject.ThreadSafeObjectProvider<User> m_UserObjectProvider = new global::EnterpriseRootDirToolkit.My.MyProject.ThreadSafeObjectProvider<User>();

        private static ThreadSafeObjectProvider<global::EnterpriseRootDirToolkit.My.MyProject.MyForms> m_MyFormsObjectProvider = new global::EnterpriseRootDirToolkit.My.MyProject.ThreadSafeObjectProvider<global::EnterpriseRootDirToolkit.My.MyProject.MyForms>();

        private static readonly global::EnterpriseRootDirToolkit.My.MyProject.ThreadSafeObjectProvider<global::EnterpriseRootDirToolkit.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new global::EnterpriseRootDirToolkit.My.MyProject.ThreadSafeObjectProvider<global::EnterpriseRootDirToolkit.My.MyProject.MyWebServices>();

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static MyComputer Computer
        {
            [DebuggerHidden]
            get
            {
                return global::EnterpriseRootDirToolkit.My.MyProject.m_ComputerObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static MyApplication Application
        {
            [DebuggerHidden]
            get
            {
                return global::EnterpriseRootDirToolkit.My.MyProject.m_AppObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static User User
        {
            [DebuggerHidden]
            get
            {
                return global::EnterpriseRootDirToolkit.My.MyProject.m_UserObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static global::EnterpriseRootDirToolkit.My.MyProject.MyForms Forms
        {
            [DebuggerHidden]
            get
            {
                return global::EnterpriseRootDirToolkit.My.MyProject.m_MyFormsObjectProvider.GetInstance;
            }
        }

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static global::EnterpriseRootDirToolkit.My.MyProject.MyWebServices WebServices
        {
            [DebuggerHidden]
            get
            {
                return global::EnterpriseRootDirToolkit.My.MyProject.m_MyWebServicesObjectProvider.GetInstance;
            }
        }

        [MyGroupCollection("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class MyForms
        {
            public MainForm m_MainForm;

            [ThreadStatic]
            private static Hashtable m_FormBeingCreated;

            public MainForm MainForm
            {
                get
                {
                    m_MainForm = Create__Instance__(m_MainForm);
                    return m_MainForm;
                }
                set
                {
                    if (value == m_MainForm) return;
                    if (value != null) throw new ArgumentException("Property can only be set to Nothing");
                    Dispose__Instance__(ref m_MainForm);
                }
            }

            [DebuggerHidden]
            private static T Create__Instance__<T>(T instance) where T : Form, new()
            {
                bool SetProjectError(Exception exception)
                {
                    ProjectData.SetProjectError(exception);
                    return true;
                }
                string resourceString;
                if (instance == null || instance.IsDisposed)
                {
                    if (m_FormBeingCreated != null)
                    {
                        if (m_FormBeingCreated.ContainsKey((object)typeof(T)) == true)
                        {
                            throw new InvalidOperationException(Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                        }
                    }
                    else
                    {
                        m_FormBeingCreated = new Hashtable();
                    }
                    m_FormBeingCreated.Add((object)typeof(T), null);
                    try
                    {
                        return new T();
                    }
                    catch (global::System.Reflection.TargetInvocationException ex) when (SetProjectError((Exception)ex) && ex.InnerException != null)
                    {
                        resourceString = Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message);
                        throw new InvalidOperationException(resourceString, ex.InnerException);
                    }
                    finally
                    {
                        m_FormBeingCreated.Remove((object)typeof(T));
                    }
                }
                return instance;
            }

            [DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance) where T : Form
            {
                instance.Dispose();
                instance = null;
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public MyForms() : base()
            {
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            internal new Type GetType()
            {
                return typeof(MyForms);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public override bool Equals(object o)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            internal new Type GetType()
            {
                return typeof(MyWebServices);
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }

            [DebuggerHidden]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                if (instance == null) return new T();
                return instance;
            }

            [DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance)
            {
                instance = default(T);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public MyWebServices() : base()
            {
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            [ThreadStatic]
            private static T m_ThreadStaticValue;

            internal T GetInstance
            {
                [DebuggerHidden]
                get
                {
                    if (m_ThreadStaticValue == null) m_ThreadStaticValue = new T();
                    return m_ThreadStaticValue;
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public ThreadSafeObjectProvider() : base()
            {
            }
        }
    }
}
