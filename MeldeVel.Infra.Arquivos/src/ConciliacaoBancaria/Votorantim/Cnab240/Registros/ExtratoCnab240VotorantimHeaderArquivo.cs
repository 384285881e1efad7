using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Votorantim.Cnab240.Registros
{
    /// <summary>
    /// Each record class must total exactly 240 positions, with fields declared in file order,
    /// since FileHelpers maps them by position.
    /// </summary>
    [FixedLengthRecord()]
    public class ExtratoCnab240VotorantimHeaderArquivo
    {
        //Código do banco na compensação
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //Lote de serviço
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //Tipo de registro
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        //Brancos
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //Tipo de inscrição da empresa
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;

        //Número da inscrição da empresa, cliente ou representado
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao;

        //Convênio com o banco
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;

        //Agência onde a conta é mantida
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        //DV da agência
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgencia;

        //Número da conta corrente
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;

        //DV da conta
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoConta;

        //DAC Agência/Conta
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DacAgenciaConta;

        //Nome da empresa
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresa;

        //Nome do banco
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeBanco;

        //Brancos
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        //Código remessa/retorno:
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRemessaRetorno;

        //Data/hora (geração do arquivo)
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        //Hora (geração do arquivo)
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraGeracao;

        //Seq.NSA
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeqNsa;

        //N° da versão do layout do arquivo
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LayoutArquivo;

        //Densidade de gravação
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Densidade;

        //Uso reservado do banco
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ReservadoBanco;

        //Uso reservado da empresa
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ReservadoEmpresa;

        //Brancos
        [FieldFixedLength(29)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;
    }
}
