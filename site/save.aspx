<%@ Page Language="C#" Inherits="save" %>
