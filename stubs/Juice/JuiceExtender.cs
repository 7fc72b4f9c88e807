// Stands in for the Juice UI framework (no package registry serves it): the extender control
// that applies a client widget to its target control.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Script.Serialization;
using System.Web.UI;

namespace Juice.Framework
{
	/// <summary>
	/// An extender that applies the client widget of the given name to its target control, with
	/// the options that SaveOptionsAsDictionary gives.
	/// </summary>
	public abstract class JuiceExtender : ExtenderControl, IPostBackDataHandler
	{
		private readonly string widgetName;

		protected JuiceExtender(string widgetName)
		{
			this.widgetName = widgetName;
		}

		protected virtual IDictionary<string, object> SaveOptionsAsDictionary()
		{
			return new Dictionary<string, object>();
		}

		protected virtual void SetDefaultOptions()
		{
		}

		protected virtual bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return false;
		}

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			SetDefaultOptions();
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Page.RegisterRequiresPostBack(this);
			Control target = NamingContainer.FindControl(TargetControlID);
			string options = new JavaScriptSerializer().Serialize(SaveOptionsAsDictionary());
			string script = string.Format("jQuery('#{0}').{1}({2});", target.ClientID, widgetName, options);
			ScriptManager.RegisterStartupScript(this, typeof(JuiceExtender), ClientID, script, true);
		}

		protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors(Control targetControl)
		{
			return Enumerable.Empty<ScriptDescriptor>();
		}

		protected override IEnumerable<ScriptReference> GetScriptReferences()
		{
			return new[]
			{
				new ScriptReference("~/Scripts/jquery-1.7.1.min.js"),
				new ScriptReference("~/Scripts/jquery-ui-1.8.18.min.js")
			};
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return LoadPostData(postDataKey, postCollection);
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}
	}
}
