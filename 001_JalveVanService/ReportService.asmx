<%@ WebService Language="C#" CodeBehind="src/ReportService.asmx.cs" Class="JalveVanService.XAMLReportService" %>
