<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="_Survey" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h1>Survey</h1>
    <asp:PlaceHolder ID="plcSurvey" runat="server" />
    <p id="reply"></p>
    <script type="text/javascript">
        // Posts each checked answer (q1 ... q26) to save.aspx; its reply is "done" or a message.
        function saveform() {
            var answers = document.querySelectorAll("input[type=radio]:checked");
            var body = [];
            for (var i = 0; i < answers.length; i++)
                body.push(encodeURIComponent(answers[i].name) + "=" + encodeURIComponent(answers[i].value));
            var request = new XMLHttpRequest();
            request.open("POST", "save.aspx", true);
            request.setRequestHeader("Content-Type", "application/x-www-form-urlencoded");
            request.onload = function () {
                if (request.responseText == "done")
                    window.location = "Thanks.aspx";
                else
                    document.getElementById("reply").textContent = request.responseText;
            };
            request.send(body.join("&"));
        }
    </script>
</asp:Content>
