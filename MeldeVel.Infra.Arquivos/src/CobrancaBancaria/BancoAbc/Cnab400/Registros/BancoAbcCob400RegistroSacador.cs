using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros
{
    /// <summary>
    /// Classe que representa o registro de Sacador (distribuidor) do arquivo de remessa do Banco ABC.
    /// </summary>
    [FixedLengthRecord]
    public class BancoAbcCob400RegistroSacador
    {
        /// <summary>
        /// Codigo do registro que representa o opcional de ABC.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistro = "5";

        /// <summary>
        /// Preenchimento em branco conforme detalhado na página 31 do layout do banco.
        /// </summary>
        [FieldFixedLength(120)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Tipo do cpf ou cnpj do Cliente que está sendo definido o Distribuidor.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoInscricao;

        /// <summary>
        /// Número do Cpf ou Cnpj do Cliente que está sendo definido o Distribuidor.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        /// <summary>
        /// Logradouro do endereço do Distribuidor.
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left)]
        public string Logradouro;

        /// <summary>
        /// Bairro do endereço do Distribuidor.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bairro;

        /// <summary>
        /// Cep do endereço do Distribuidor.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Cep;

        /// <summary>
        /// Cidade do endereço do Distribuidor.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left)]
        public string Cidade;

        /// <summary>
        /// Sigla do estado do endereço do Distribuidor.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Estado;

        /// <summary>
        /// Preenchimento em branco conforme detalhado na página 31 do layout do banco.
        /// </summary>
        [FieldFixedLength(180)]
        [FieldAlign(AlignMode.Left)]
        public string Brancos2;

        /// <summary>
        /// Número sequencial do arquivo, neste caso deverá ser preenchido com "000001".
        /// Cada vez que um arquivo for gerado este campo será setado com +1 na próxima geração de arquivo.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencial;
    }
}
