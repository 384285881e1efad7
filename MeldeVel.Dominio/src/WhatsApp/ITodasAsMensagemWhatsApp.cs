/*
 * Declares WhatsApp messaging with read-only production and test base and token URIs beside a
 * settable EhAmbienteProducao flag, plus sending a ParametroMensagem, obtaining a token for it and
 * joining attachment strings into one.
 */
using System.Collections.Generic;

namespace MeldeVel.Dominio.WhatsApp
{
    public interface ITodasAsMensagemWhatsApp
    {
        string UriBase { get; }
        string UriBaseTeste { get; }
        string UriToken { get; }
        string UriTokenTeste { get; }
        bool EhAmbienteProducao { get; set; }

        void Enviar(ParametroMensagem parametroMensagem);

        WhatsAppToken ObterEPreencherTokenCasoNecessario(ParametroMensagem parametroMensagem);

        string ObterAnexosAgrupado(List<string> anexos);
    }
}
