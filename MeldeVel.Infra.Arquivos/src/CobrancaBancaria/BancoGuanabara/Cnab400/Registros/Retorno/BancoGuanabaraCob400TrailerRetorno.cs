using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoGuanabara.Cnab400.Registros.Retorno
{
    /// <summary>
    /// Descrição em blocos do TRAILLER com constanstes
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoGuanabaraCob400TrailerRetorno
    {
        /// <summary>
        /// Identificação do Registro.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";    //01 | 1
        /// <summary>
        /// Identificação do Arquivo Retorno
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Operacao;  //02 | 1
        /// <summary>
        //  Constante de Serviço: “01” 
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeServico;  //03 | 2
        /// <summary>
        /// Nome do Banco Guanabara: “612”
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco; //05 | 3
        /// <summary>
        /// Filler for positions 8 to 394, so that with the 1+1+2+3 leading columns and the 6-digit
        /// sequence the record totals exactly 400 columns, as ExactLength requires. Any width
        /// change here must be offset elsewhere or reading fails.
        /// </summary>
        [FieldFixedLength(387)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos1;//08 | 387 
        /// <summary>
        /// Seqüencial de registro
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;//395 | 6
    }
}
