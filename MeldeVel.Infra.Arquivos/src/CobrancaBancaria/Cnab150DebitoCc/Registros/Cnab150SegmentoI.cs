using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Cnab150DebitoCc.Registros
{
    /// <summary>
    /// Client identification record. Its field widths add up to 1+25+1+14+40+30+2+37 = 150.
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Cnab150SegmentoI
    {
        /// <summary>
        /// The default value only applies when writing. On reading, this field takes the text in
        /// the first column.
        /// </summary>
        [FieldFixedLength( 1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRegistro = "I";

        [FieldFixedLength( 25)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdClienteNaEmpresa;

        //Tipo de identificação do cliente (CPF ou CNPJ)
        [FieldFixedLength( 1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoIdentificacao;

        //CNPJ/CPF do cliente, alinhado à direita
        [FieldFixedLength( 14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CnpjCpf;

        //Nome do cliente
        [FieldFixedLength( 40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoContribuinte;

        //Cidade onde o cliente reside
        [FieldFixedLength( 30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoContribuinte;

        //Estado onde o cliente reside
        [FieldFixedLength( 2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoContribuinte;

        [FieldFixedLength( 37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
