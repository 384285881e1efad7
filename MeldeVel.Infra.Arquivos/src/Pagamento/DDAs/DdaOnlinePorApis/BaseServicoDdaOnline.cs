/*
 * Gives DDA-typed views of the communicator, process and API held by the online processing base;
 * each getter casts, and each setter writes through to that same state.
 */
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis
{
    public abstract class BaseServicoDdaOnline : BaseServicoProcessoOnline
    {
        protected IDdaOnlineComunicador ComunicadorWebService
        {
            get { return (IDdaOnlineComunicador)ProcessoOnlineComunicador; }
            set { ProcessoOnlineComunicador = value; }
        }

        public IDdaOnline DdaOnline
        {
            // If the base holds a process that is not an IDdaOnline, this cast throws
            // InvalidCastException; a null value stays null.
            get { return (IDdaOnline)ProcessoOnline; }
            set { ProcessoOnline = value; }
        }

        public IDdaOnlineApi DdaOnlineApi
        {
            get { return (IDdaOnlineApi)ProcessoOnlineApi; }
            set { ProcessoOnlineApi = value; }
        }
    }
}
