<%@ Application Inherits="TopOfTable.MvcApplication" %>
