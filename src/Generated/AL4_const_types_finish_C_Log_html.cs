using AL4;
using AL4.Native;

namespace AL4_project {
}
