// Stand-in for the outside WebAccessDll assembly: Monitor.cs imports its namespace and calls nothing of it.
namespace WebAccessDll
{
}
