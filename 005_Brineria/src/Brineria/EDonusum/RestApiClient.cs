using Newtonsoft.Json;
using RestSharp;

internal sealed partial class RestApiClient
{
    /// <summary>
    /// Bearer anahtarı: saklanan anahtar süresi dolmadıkça yeniden kullanılır, yoksa kullanıcı adı ve
    /// şifreyle yenisi alınır.
    /// </summary>
    public string Anahtar()
    {
        lock (_sessionLock)
        {
            if (_session != null && _session.Gecerli)
            {
                return _session.AccessToken;
            }
        }
        return YeniAnahtarAl();
    }

    /// <summary>
    /// Kullanıcı adı ve şifreyle (OAuth password grant) yeni bir anahtar alır ve saklar. Giriş
    /// başarısızsa hata fırlatır.
    /// </summary>
    public string YeniAnahtarAl()
    {
        var istek = new RestRequest("token", Method.Post);
        istek.AddParameter("grant_type", "password");
        istek.AddParameter("username", _userName);
        istek.AddParameter("password", _password);
        var yanit = _client.Execute(istek);
        if (!yanit.IsSuccessful)
        {
            throw new InvalidOperationException($"e-dönüşüm: anahtar alınamadı. Durum Kodu: {yanit.StatusCode} {yanit.Content}");
        }
        OAuthToken anahtar = JsonConvert.DeserializeObject<OAuthToken>(yanit.Content);
        lock (_sessionLock)
        {
            _session = new SessionInfo(anahtar.access_token, anahtar.expires_in);
        }
        return anahtar.access_token;
    }
}

internal sealed partial class SessionInfo
{
    public SessionInfo(string accessToken, int expiresIn)
    {
        _accessToken = accessToken;
        _expiresIn = expiresIn;
    }

    public string AccessToken => _accessToken;

    /// <summary>
    /// Süresi dolmadan bir dakika önce geçersiz sayılır, böylece dolmak üzere olan anahtar gönderilmez.
    /// </summary>
    public bool Gecerli => !string.IsNullOrEmpty(_accessToken) && DateTime.Now < _createdAt.AddSeconds(_expiresIn - 60);
}
