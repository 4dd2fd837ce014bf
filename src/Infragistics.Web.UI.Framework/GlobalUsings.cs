// The framework names that files of the other namespaces use without importing them,
// and the framework's DataBinding types where System.Web.UI has types of the same names.
global using Infragistics.Web.UI.Framework;
global using DataBinding = Infragistics.Web.UI.Framework.Data.DataBinding;
global using DataBindingCollection = Infragistics.Web.UI.Framework.Data.DataBindingCollection;
