// Stand-in for Firebase: DonDestroyScript names the namespace and calls nothing of it.
namespace Firebase
{
    public sealed class FirebaseApp { }
}
