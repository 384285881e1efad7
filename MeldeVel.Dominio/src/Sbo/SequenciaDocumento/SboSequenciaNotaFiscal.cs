/*
 * Holds one invoice number sequence, with its code, name, model id and branch id.
 */
namespace MeldeVel.Dominio.Sbo.SequenciaDocumento
{
    public class SboSequenciaNotaFiscal
    {
        public int Codigo { get; set; }

        public string Nome { get; set; }

        public string ModeloId { get; set; }

        public int FilialId { get; set; }
    }
}
