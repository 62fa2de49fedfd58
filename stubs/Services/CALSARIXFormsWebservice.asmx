<%-- Stand-in for FormPro's content web service (class in CALSARIXFormsWebservice.cs). --%>
<%@ WebService Language="C#" Class="Stubs.Services.CALSARIXFormsWebservice" %>
