/*
 * Single-character codes for the carteira type, one per collection kind, with values from 1 to 5.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa;
//Tipo de Carteira – Posição: 108 a 108 (Tamanho 001)
public class TipoDeCarteiraBancoAlfa
{
    public const string CobrancaSimples = "1";
    public const string CobrancaVinculada = "2";
    public const string CobrancaCaucionada = "3";
    public const string CobrancaDescontada = "4";
    public const string CobrancaVendor = "5";
}
