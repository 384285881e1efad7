using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240.Regsitros
{
    /// <summary>
    /// File header, record type 0, lot 0000. The field widths add up to 240 columns and must keep
    /// that total, because FileHelpers reads them in declaration order.
    /// </summary>
    [FixedLengthRecord]
    public class BancoDoBrasilCobCheque240Header
    {
        /// <summary>
        /// Bank code. It must read 001 for the selector to accept the line.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;                          //Código do Banco na compensação Num.(3)

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;                  //Lote de Serviço Num.(4)

        /// <summary>
        /// Default values only apply when writing. When reading, the values come from the file.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "0";           //Tipo de Registro Num.(1)

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;                        //Uso Exclusivo Vans (BB) Alfa.(9)

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricao;                  //Tipo de Inscrição da Empresa Num.(1)

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;                //Número de Inscrição da Empresa Num.(14)

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoConvenio;                 //Código do Convênio no Banco Num.(9)

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;                       //Brancos Alfa.(11)

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;                        //Agência Num.(5)

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaDigito;                  //Dígito Verificador da Agência Alfa.(1)

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;                          //Número da Conta Corrente Num.(12)

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ContaDigito;                    //Dígito Verificador da Conta Alfa.(1)

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaEConta;            //Dígito Verificador da Conta Alfa.(1)

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;                  //Nome da Empresa Alfa.(30)

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoBanco;                    //Nome do Banco Alfa.(30)

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;                       //Brancos Num.(10)

        /// <summary>
        /// An int field, so a blank or non-numeric character in this column makes the parse fail.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoRemessaRetorno;              //Código Remessa/Retorno Num.(1)

        /// <summary>
        /// Parsed strictly as ddMMyyyy. A blank or invalid date fails the whole read, and its value
        /// becomes the file date on the account.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;                  //Data da Geração do Arquivo Alfa.(8)

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;                    //Hora da Geração do Arquivo Num.(6)

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;              //Seqüencial do Arquivo Num.(6)

        /// <summary>
        /// Defaults used when writing, 030 for the layout version and 01600 for the density.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LayoutArquivo = "030";          //Nº da Versão do Layout do Arquivo Num.(3)

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Densidade = "01600";            //Densidade de Gravação do Arquivo Num.(5)

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;                 //Para Uso Reservado do Banco Alfa.(20)

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoEmpresa;               //Para Uso Reservado da Empresa Alfa.(20)

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;                       //Brancos Alfa.(19)

        /// <summary>
        /// These two fields take the last 10 columns. They hold return data here and are not used
        /// for detail occurrences.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoRetorno;                  //Retorno Exclusivo do Banco do Brasil - Uso Interno

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencia;                     //Campo de Uso da Federação D Brasileira de Bancos (Códigos de Ocorrência no Retorno)
    }
}
