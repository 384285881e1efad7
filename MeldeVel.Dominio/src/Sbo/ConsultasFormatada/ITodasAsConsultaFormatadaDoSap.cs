/*
 * Declares one insert for a formatted query definition.
 */
namespace MeldeVel.Dominio.Sbo.ConsultasFormatada
{
    public interface ITodasAsConsultaFormatadaDoSap
    {   
        void Incluir(ConsultaFormatadaSap consultaFormatadaSap);               
    }
}
