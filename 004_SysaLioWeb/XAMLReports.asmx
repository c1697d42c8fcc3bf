<%@ WebService Language="C#" CodeBehind="src/XAMLReports.asmx.cs" Class="SysaLio.Web.XAMLReports" %>
