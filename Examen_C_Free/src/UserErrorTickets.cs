/*
 * Declares two types with no behaviour; ErrorTicket only holds two private ints.
 */
namespace Examen_C_Free
{
    class UserErrorTickets
    {
    }

    class ErrorTicket
    {
        int NumBilet;
        int NumVopros;
    }
}
