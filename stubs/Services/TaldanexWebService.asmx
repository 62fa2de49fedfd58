<%-- Stand-in for the TALDANEX licence web service (class in TaldanexWebService.cs). --%>
<%@ WebService Language="C#" Class="Stubs.Services.TaldanexWebService" %>
