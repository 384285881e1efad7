using System.ComponentModel;

namespace MeldeVel.Infra.Arquivos.Bancos
{
    /// <summary>
    /// Inscription type of a party in a bank file. NaoInformado, Cpf and Cnpj keep the CNAB codes
    /// (0, 1, 2), since the readers cast the file's field straight to this enum; the tax
    /// contributor kinds follow the CNAB 240 tax segments (3 PIS/PASEP, 4 CEI, 6 NB, 7 title
    /// number, 8 DEBCAD, 9 reference). The upper-case and person-kind names are the same values
    /// under the other names the callers use.
    /// </summary>
    public enum EnumTipoDeInscricaoGenerico
    {
        [Description("Não informado")]
        NaoInformado = 0,
        [Description("CPF")]
        Cpf = 1,
        [Description("CNPJ")]
        Cnpj = 2,
        [Description("PIS/PASEP")]
        PisPasep = 3,
        [Description("CEI")]
        Cei = 4,
        [Description("NB")]
        Nb = 6,
        [Description("Número do título")]
        NTitulo = 7,
        [Description("DEBCAD")]
        Debcad = 8,
        [Description("Referência")]
        Referencia = 9,
        [Description("Outros")]
        Outros = 10,
        [Description("Padrão")]
        Padrao = 11,
        [Description("Código de contribuição")]
        CodigoContribuicao = 12,
        [Description("Conta corrente descentralizada CPF")]
        ContaCorrenteDescentralizadaCPF = 13,
        [Description("Conta corrente descentralizada CNPJ")]
        ContaCorrenteDescentralizadaCNPJ = 14,
        [Description("Categoria FGTS")]
        CategoriaFGTS = 15,
        [Description("Identificação interna gerada pelo cliente")]
        IdentificacaoInternaGeradaCliente = 16,
        [Description("Código do tributo interno do banco")]
        CodigoTributoInternoBanco = 17,

        Nenhum = NaoInformado,
        CPF = Cpf,
        CNPJ = Cnpj,
        CPF_CGC = Cnpj,
        DocFederalCpf = Cpf,
        Fisica = Cpf,
        PessoaFisica = Cpf,
        Juridica = Cnpj,
        PessoaJuridica = Cnpj,
    }
}
