// Stand-in for the ServiceStack service that receives the client's upload at POST /stream.
var app = WebApplication.Create();
app.MapPost("/stream", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var received = string.Join(" ", form.Select(field => $"{field.Key}={field.Value}")
        .Concat(form.Files.Select(file => $"{file.Name} {file.FileName} {file.Length}")));
    Console.WriteLine(received);
    return received;
});
app.Run("http://localhost:8088");
