using AL4;

namespace AL4_project {
}
