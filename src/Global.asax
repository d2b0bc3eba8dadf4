<%@ Application Language="C#" Inherits="Fenroto.Logistics.Customer.Web.Global" %>
