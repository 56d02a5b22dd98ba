using AL4;
using AL4_project;
using Xunit;

namespace Zoomer6.Tests
{
    // The AL4 runtime core, through generated classes of the program.
    public class Runtime_tests
    {
        public Runtime_tests() { Program_start.Init(); }

        static Ref_obj New_image(ref Ref_obj holder)
        {
            holder = C_Image.NoneObj_C_Image.hard_link;
            AL4_object.Object_assign_hard(ref holder, C_Image.New().Obj);
            return holder;
        }

        [Fact]
        public void Last_hard_reference_erases_the_object_and_its_owned_children()
        {
            Ref_obj first = null, second = C_Image.NoneObj_C_Image.hard_link;
            AL4_object image = New_image(ref first).Obj;
            AL4_object.Object_assign_hard(ref second, image);
            AL4_object child = C_Image.New_owned(first).Obj;

            first.Ref_dec_hard();
            Assert.False(image.hard_link.Obj.Is_NONE_object);
            Assert.False(child.hard_link.Obj.Is_NONE_object);

            second.Ref_dec_hard();
            Assert.True(image.hard_link.Obj.Is_NONE_object);
            Assert.True(child.hard_link.Obj.Is_NONE_object);
        }

        [Fact]
        public void Weak_reference_never_erases_and_assignment_releases_the_old_target()
        {
            Ref_obj hard = null, weak = C_Image.NoneObj_C_Image.weak_link, other = null;
            AL4_object image = New_image(ref hard).Obj;
            AL4_object.Object_assign_weak(ref weak, image);
            weak.Ref_dec_weak();
            Assert.Same(image, weak.Obj);
            Assert.False(image.hard_link.Obj.Is_NONE_object);

            AL4_object replacement = New_image(ref other).Obj;
            AL4_object.Object_assign_hard(ref hard, replacement);   // the old target loses its last hard reference
            Assert.True(image.hard_link.Obj.Is_NONE_object);
            Assert.Same(replacement, hard.Obj);
            hard.Ref_dec_hard();
            other.Ref_dec_hard();
            Assert.True(replacement.hard_link.Obj.Is_NONE_object);
        }

        [Fact]
        public void Stores_into_a_NONE_object_are_swallowed()
        {
            ((C_Image)C_Image.NoneObj_C_Image.hard_link.Obj.write).F_Width = 77;
            ((C_Geometry.St_rect)C_Geometry.St_rect.NoneObj_St_rect.hard_link.Obj.write).f_Width = 5;
            Assert.Equal(0, C_Image.NoneObj_C_Image.F_Width);
            Assert.Equal(0, C_Geometry.St_rect.NoneObj_St_rect.f_Width);
            Assert.True(AL4_system.Is_none(C_Image.NoneObj_C_Image.hard_link));
        }

        [Fact]
        public void Structure_clone_is_deep()
        {
            Ref_obj rect = C_Geometry.St_rect.New();
            ((C_Geometry.St_rect)rect.Obj.write).f_Width = 10;
            ((C_Geometry.St_point)((C_Geometry.St_rect)rect.Obj).f_Loc.Obj.write).f_X = 3;
            Ref_obj copy = ((Structure_any)rect.Obj).Clone();
            ((C_Geometry.St_point)((C_Geometry.St_rect)copy.Obj).f_Loc.Obj.write).f_X = 8;
            ((C_Geometry.St_rect)copy.Obj.write).f_Width = 20;
            Assert.Equal(3, C_Geometry.M_Left(rect));
            Assert.Equal(10, ((C_Geometry.St_rect)rect.Obj).f_Width);
            Assert.Equal(8, C_Geometry.M_Left(copy));
        }

        [Fact]
        public void Fixed_range_over_a_dynamic_array_sorts_only_its_part()
        {
            var names = new DynAStr();
            C_String_functions.M_Split(names, "z,d,c,b,a", ",");
            var temps = ArrayAny.allocate_list_temps();
            C_Sorting.M_Sort_str(FixAStr.new_FixAStr(temps, names, 1, 3));
            ArrayAny.release_temp_lists(temps);
            Assert.Equal(new[] { "z", "b", "c", "d", "a" }, names.Items().ToArray());

            var copy = (DynAStr)names.Clone_array();
            names.Swap(0L, 4L);
            names.Delete_range(1L, 2);
            Assert.Equal(new[] { "a", "d", "z" }, names.Items().ToArray());
            Assert.Equal("z", copy.get_str(0));
            Assert.Equal(5, copy.Count);
        }

        [Fact]
        public void Long_int_carries_past_31_and_32_bits()
        {
            Assert.Equal(2147483648L, C_Long_int.M_To_int(C_Long_int.M__Plus1(C_Long_int.M_To_long_from_int(int.MaxValue), 1)));
            Assert.Equal(5000000001L, C_Long_int.M_To_int(C_Long_int.M__Plus1(C_Long_int.M_To_long_from_int(5000000000L), 1)));
        }
    }
}
