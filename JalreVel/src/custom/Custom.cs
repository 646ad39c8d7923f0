// The namespace of the src/custom folder, which PRIRORIOIntgService imports; nothing in it is used.
namespace JalreVel.src.custom
{
}
