/*
 * Holds BMP's two boleto-issuance codes: "1" when the bank issues and processes the registration,
 * and "2" when the client issues it and the bank processes it.
 */
using System.ComponentModel.Design;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBMP
{
    public class TipoEmissaoBoletoBancoBmp
    {
        public const string BancoEmiteEProcessaRegistro = "1";

        public const string ClienteEmiteBancoProcessaRegistro = "2";
    }

}
