using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace Quick_Dislipidemie_2.QuadeMex_Symenix
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
public delegate void richiediSchedeCompletedEventHandler(object sender, richiediSchedeCompletedEventArgs e);

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class richiediSchedeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    
    private object[] results;
    
    internal richiediSchedeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    
    public int schedeTrovate {
        get {
            this.RaiseExceptionIfNecessary();
            return ((int)(this.results[0]));
        }
    }
    
    public bool schedeTrovateSpecified {
        get {
            this.RaiseExceptionIfNecessary();
            return ((bool)(this.results[1]));
        }
    }
    
    public int schedeInviate {
        get {
            this.RaiseExceptionIfNecessary();
            return ((int)(this.results[2]));
        }
    }
    
    public bool schedeInviateSpecified {
        get {
            this.RaiseExceptionIfNecessary();
            return ((bool)(this.results[3]));
        }
    }
    
    public risultatoRichiestaSchedeSchede schede {
        get {
            this.RaiseExceptionIfNecessary();
            return ((risultatoRichiestaSchedeSchede)(this.results[4]));
        }
    }
    
    public ErroreQuick erroreQuick {
        get {
            this.RaiseExceptionIfNecessary();
            return ((ErroreQuick)(this.results[5]));
        }
    }
}
}
