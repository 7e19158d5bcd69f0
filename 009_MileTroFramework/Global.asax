<%@ Application Inherits="MileTro.ServiceApplication" Language="C#" %>
