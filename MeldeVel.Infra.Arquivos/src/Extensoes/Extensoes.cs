/*
 * Normalises CPF and CNPJ inscription numbers and decides which of the two a number is by its
 * digit count.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.Extensoes
{
    public static class Extensoes
    {
        public static string FormatarInscricaoCnpjCpf(this int tipoInscricao, string inscricaoCnpjCpf)
        {
            // Any int casts to the enum, so every value other than the Cnpj member takes the CPF
            // branch.
            return FormatarInscricaoCnpjCpf((EnumTipoDeInscricaoGenerico)tipoInscricao, inscricaoCnpjCpf);
        }

        public static string FormatarInscricaoCnpjCpf(this EnumTipoDeInscricaoGenerico tipoInscricao, string inscricaoCnpjCpf)
        {
            return tipoInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? inscricaoCnpjCpf?.Trim().LimparCnpj() : inscricaoCnpjCpf?.Trim().LimparCpf();
        }

        public static EnumTipoDeInscricaoGenerico ObterTipoInscricao(this string cnpjCpf)
        {
            // Null, or at most 11 digits after stripping symbols and non-digits, means CPF. An
            // 11-digit number gives Cpf, a 14-digit one Cnpj.
            var tipoInscricao = cnpjCpf == null || cnpjCpf.Trim().NoSimbols().SomenteNumeros().Length <= 11 ? EnumTipoDeInscricaoGenerico.Cpf : EnumTipoDeInscricaoGenerico.Cnpj;
            return tipoInscricao;
        }
    }
}
