namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoSantander.ExtratoV10
{
    // The token request's form fields: RestRequest.AddObject sends each public property under its own
    // name, so these are the OAuth client-credentials names.

    public class GrantClientId<T>
    {
        public GrantClientId(T clientId) { client_id = clientId; }

        public T client_id { get; set; }
    }

    public class GrantSecret<T>
    {
        public GrantSecret(T clientSecret) { client_secret = clientSecret; }

        public T client_secret { get; set; }
    }

    public class GrantType<T>
    {
        public GrantType(T grantType) { grant_type = grantType; }

        public T grant_type { get; set; }
    }
}
